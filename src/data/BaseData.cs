namespace data
{
	public class BaseData {
		public int id_;
	}
}
