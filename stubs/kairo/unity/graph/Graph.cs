// Replacement for the framework's kairo.unity.graph.Graph: easing of a shown value over time.
namespace kairo.unity.graph
{
	public class Graph {
		// the value from begin to end at time t of duration frames; type / 10 + 1 is the power of an
		// ease-out curve (0 linear, 10 quadratic, 20 cubic ...). t before 0 gives begin, after duration end
		public static int Easing(int begin, int end, int type, int t, int duration) {
			if (duration <= 0 || t >= duration) return end;
			if (t <= 0) return begin;
			double p = 1.0 - System.Math.Pow(1.0 - (double)t / duration, type / 10 + 1);
			return begin + (int)System.Math.Round((end - begin) * p);
		}
	}
}
