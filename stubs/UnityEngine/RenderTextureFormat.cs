namespace UnityEngine
{
	public enum RenderTextureFormat { RGB565 }
}
