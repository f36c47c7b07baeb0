namespace data
{
	// データの文章: SubForm.27 で別名 Dt として名前だけ使われる(メンバーは使われない)
	public class DataText {
	}
}
