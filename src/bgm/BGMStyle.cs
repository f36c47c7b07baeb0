namespace bgm
{
	public enum BGMStyle { BGM_TITLE }
}
