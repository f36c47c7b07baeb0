// Stand-in for UnityEngine.RenderTextureFormat: the texture formats named by the code.
namespace UnityEngine
{
	public enum RenderTextureFormat { RGB565 }
}
