/*
 * Checks the two log codes SetEsbStatus writes at +1188544. Both flags at 1 give 93 and 4. The
 * first flag alone gives 92 and 0, but only once a MID is set. Anything else gives 0 and 0.
 * SetEsbTrackID stores the id and its flag.
 */
using Xunit;

public unsafe class EsbRecorderTests
{
	[Fact]
	public void StatusGivesLogCodesByDisconnectAndMidAndTrackKeepsDst()
	{
		using var n = new Native();
		var esb = (CESBRecorder*)n.Alloc(1188552);
		int* codes = (int*)((byte*)esb + 1188544);
		Module1.SetEsbStatus(esb, 1, 1);
		Assert.Equal(new[] { 93, 4 }, new[] { codes[0], codes[1] });
		Module1.SetEsbStatus(esb, 1, 0);
		Assert.Equal(new[] { 0, 0 }, new[] { codes[0], codes[1] });
		Module1.SetEsbMID(esb, 77);
		Module1.SetEsbStatus(esb, 0, 0);
		Assert.Equal(new[] { 0, 0 }, new[] { codes[0], codes[1] });
		Module1.SetEsbStatus(esb, 1, 0);
		Assert.Equal(new[] { 92, 0 }, new[] { codes[0], codes[1] });
		Module1.SetEsbStatus(esb, 1, 1);
		Assert.Equal(new[] { 93, 4 }, new[] { codes[0], codes[1] });
		Module1.SetEsbTrackID(esb, 7, true);
		Assert.Equal(new[] { 7, 1 }, new[] { *(int*)((byte*)esb + 827760), *(int*)((byte*)esb + 827764) });
	}
}
