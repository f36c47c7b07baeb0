namespace data
{
	// データの文章: SubForm.ItemSelect.cs で別名 Dt として名前だけ使われる(メンバーは使われない)
	public class DataText {
	}
}
