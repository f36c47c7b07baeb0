namespace data
{
	// データの基底(ItemData が継承): ID
	public class BaseData {
		public int id_;
	}
}
