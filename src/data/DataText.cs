namespace data
{
	public class DataText {
	}
}
