namespace kairo.unity.form
{
	public class FormBase {
		public int GetId() { throw new System.NotImplementedException(); }
		public bool IsAlive() { throw new System.NotImplementedException(); }
		public void Pop() { throw new System.NotImplementedException(); }
		public void SetTouchValue(int p0, int p1) { throw new System.NotImplementedException(); }
	}
}
