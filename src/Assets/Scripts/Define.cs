/// <summary>
/// Panel numbers as an enum whose values equal the numbers, so (int)PanelNo.PANEL_207 is 207.
/// </summary>
public static class Define
{
	// 画面番号
	public enum PanelNo
	{
		PANEL_207 = 207,
		PANEL_211 = 211,
		PANEL_563 = 563,
		PANEL_605 = 605,
		PANEL_661 = 661
	}
}
