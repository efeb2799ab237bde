/*
 * Eight page identifiers, running from Music through System, for selecting pages.
 */
using renbeRen.lmUI.Pages;

namespace renbeRen.lmUI.Controls {
	public enum PageItem {
		Music,
		Mic,
		Effect,
		MainOutput,
		SubOutput,
		CenterOutput,
		SurOutput,
		System
	}

}
