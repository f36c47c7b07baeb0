namespace bgm
{
	// BGM numbers for AppData.PlayBgm.
	public enum BGMStyle { BGM_TITLE = 0 }
}
