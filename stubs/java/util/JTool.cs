// Replacement for the Java-compat helper java.util.JTool: builds Java-style rectangular jagged arrays.
namespace java.util
{
	public class JTool {
		// MakeArray<int[][]>(new int[]{n,3}) is Java's new int[n][3]; missing trailing dims stay null.
		public static T MakeArray<T>(int[] dims) {
			return (T)(object)Make(typeof(T), dims, 0);
		}

		private static System.Array Make(System.Type type, int[] dims, int depth) {
			System.Type elem = type.GetElementType();
			System.Array a = System.Array.CreateInstance(elem, dims[depth]);
			if (depth + 1 < dims.Length && elem.IsArray) {
				for (int i = 0; i < a.Length; i++) {
					a.SetValue(Make(elem, dims, depth + 1), i);
				}
			}
			return a;
		}
	}
}
