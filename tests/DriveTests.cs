/*
 * Checks drive and record-type mappings. Letters map case-insensitively from A = 0, so 'C' is 2
 * and non-letters give -1. Drive index i becomes mask bit 1 << i, so D gives 8 and -1 gives 0. A
 * file is on a record drive when its path's drive bit is in the mask. The table pairs record types
 * with the events expected back.
 */
using Xunit;

public unsafe class DriveTests
{
	[Fact]
	public void DriveLettersMasksAndRecordTypesMapAsTheRecorderExpects()
	{
		Assert.Equal(new[] { 2, 2, -1, -1 }, new[] { Module1.GetDriveIndex((sbyte)'C'), Module1.GetDriveIndex((sbyte)'c'), Module1.GetDriveIndex((sbyte)'1'), Module1.GetDriveIndex((sbyte)'[') });
		Assert.Equal((sbyte)'C', Module1.DriveIdxToChar(Module1.DriveCharToIdx((sbyte)'C')));
		Assert.Equal(0u, Module1.ConvRecDriveToRecMask(-1));

		using var n = new Native();
		var file = (CRecFileData*)n.Alloc(32);
		*(sbyte**)((byte*)file + 16) = n.Str("D:\\rec");
		Assert.Equal(3, Module1.GetDriveIndex(file));
		Assert.Equal((sbyte)'D', Module1.GetDriveLetter(file));
		uint mask = Module1.ConvRecDriveToRecMask((sbyte)Module1.GetDriveIndex(file));
		Assert.Equal(8u, mask);
		Assert.Equal(1, Module1.IsOnRecDrive(file, mask | 1u));
		Assert.Equal(0, Module1.IsOnRecDrive(file, ~mask));

		uint[,] map = { { 1, 4 }, { 2, 1 }, { 4, 2 }, { 8, 8 }, { 48, 64 }, { 112, 32 }, { 2048, 2048 }, { 4096, 4096 }, { 0xFFFFFFFF, 0xFFFFFFFF }, { 3, 0 }, { 32, 0 }, { 200, 0 } };
		for (int i = 0; i < map.GetLength(0); i++)
			Assert.Equal(map[i, 1], Module1.ConvRecordToRecEvent(map[i, 0]));

		uint type;
		// 0x201 becomes 0x81 and 0x80021 becomes 0xA1, while 0x10021 passes through unchanged.
		Module1.ConvRecEventToRecType(null, &type, 0x201u);
		Assert.Equal(0x81u, type);
		Module1.ConvRecEventToRecType(null, &type, 0x80021u);
		Assert.Equal(0xA1u, type);
		Module1.ConvRecEventToRecType(null, &type, 0x10021u);
		Assert.Equal(0x10021u, type);
	}
}
