/*
 * One test steps each kept number past its largest value and checks that a copy made with Set
 * keeps its value.
 */
using ext.util;
using Xunit;

// The library's kept numbers (src/ext/util/ExLong.cs): each adds in its own width and wraps there.
[Collection("RecordStore")]
public class ExLongTests
{
	[Fact]
	public void KeptNumbersAddAndWrapInTheirWidth()
	{
		ExByte b = new ExByte(120);
		b.Add(7);
		Assert.Equal(127, b.Get());
		b.Add(1);
		Assert.Equal(-128, b.Get());
		ExInt i = new ExInt(int.MaxValue - 1);
		i.Add(1);
		Assert.Equal(int.MaxValue, i.Get());
		i.Add(1);
		Assert.Equal(int.MinValue, i.Get());
		ExLong l = new ExLong().Set(5000000000L);
		l.Add(-1);
		Assert.Equal(4999999999L, l.Get());
		Assert.Equal("4999999999", l.ToString());
		ExLong copy = new ExLong().Set(l);
		l.Add(long.MaxValue);
		Assert.Equal(4999999999L, copy.Get());
		// The copy keeps 4999999999, while l wraps: 4999999999 + long.MaxValue = long.MinValue +
		// 4999999998.
		Assert.Equal(long.MinValue + 4999999998L, l.Get());
	}
}
