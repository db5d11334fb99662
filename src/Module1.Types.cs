/*
 * Declares the native classes and structs as empty fixed-size blocks. StructLayout's Size gives
 * each the byte size the module allocates and copies, and no field is declared, so callers reach
 * members through byte or int offsets from a pointer, as the tests and the example do. The sizes
 * must stay as they are: pointer arithmetic and arrays over these types step by Size, and embedded
 * offsets such as CMetaItemCenter at +176 of CMetadataSave depend on them. The offsets noted above
 * some types are the only layout recorded here.
 */
using System.Runtime.InteropServices;

// @new(368) in CreateAnalyzer
[StructLayout(LayoutKind.Sequential, Size = 368)]
internal struct CAnalyzer
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct CAutoLock
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct CDecoder
{
}

/// <summary>
/// This is 104 bytes larger than CRecorder. The tests read the two log codes of SetEsbStatus in its
/// last eight bytes, from +1188544, and the track id and its flag at +827760 and +827764.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1188552)]
internal struct CESBRecorder
{
}

[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct CMetaIO
{
}

// @new(64) in CreateMetaItem
[StructLayout(LayoutKind.Sequential, Size = 64)]
internal struct CMetaItem
{
}

[StructLayout(LayoutKind.Sequential, Size = 84)]
internal struct CMetaItemCenter
{
}

// embedded at CMetaItemCenter+4; its fields run to +16
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct CMetaSecHeader
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct SEEKINFO
	{
	}
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CMetadataFactory
{
}

// CMetaItemCenter (84 bytes) embedded at +176
[StructLayout(LayoutKind.Sequential, Size = 260)]
internal struct CMetadataSave
{
}

[StructLayout(LayoutKind.Sequential, Size = 556)]
internal struct CNmdNmtFileListManager
{
}

// int at +0 and a type byte at +4
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CPlayBackMedia
{
}

[StructLayout(LayoutKind.Sequential, Size = 30532)]
internal struct CPlayback
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct CPlaybackFrameInfo
{
}

[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct CPlaybackStepInfo
{
}

// 0xFFFFFFFF / 32 in the max sizes of its lists; five CStrings and three ints
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct CRecFileData
{
}

// path buffer at +316 of MAX_PATH (260) bytes
[StructLayout(LayoutKind.Sequential, Size = 576)]
internal struct CRecReader
{
}

// hour table of 24 ints from +12
[StructLayout(LayoutKind.Sequential, Size = 108)]
internal struct CRecReaderCurrent
{
}

// hour table of 24 ints from +12
[StructLayout(LayoutKind.Sequential, Size = 108)]
internal struct CRecReaderV3
{
}

/// <summary>
/// IsDayChanged reads the stored day as three ushorts, day, month and year, from +827754, as
/// ClockTests sets them.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1188448)]
internal struct CRecorder
{
}

/// <summary>
/// Example fills the ints at +0, +4 and +8 after ConstructRingBuffer and prints them as two
/// positions and a size.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct CRingBuffer
{
}

// one CString
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct CRsFileTime
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct CUserEventManulaRecord
{
}

// a CRITICAL_SECTION at +0
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct CritSec
{
}

// two ints, then 20-byte objects from +8 (one counted)
[StructLayout(LayoutKind.Sequential, Size = 28)]
internal struct EVG_FRAME_T
{
}

/// <summary>
/// Eight ints. The report vector in EvgTests copies them whole and grows its capacity 1, 2, 3, 4,
/// 6.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct EVG_REPORT_T
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct LIST_NME_FILE_INFO
{
}

// unaligned int at +21
[StructLayout(LayoutKind.Sequential, Size = 28)]
internal struct MEDIA_METADATA_HEADER
{
}

[StructLayout(LayoutKind.Sequential, Size = 44)]
internal struct MEDIA_VIDEO_HEADER
{
}

// 0xFFFFFFFF / 196 in the max sizes of its lists
[StructLayout(LayoutKind.Sequential, Size = 196)]
internal struct NMT_FILEINFO
{
}

[StructLayout(LayoutKind.Sequential, Size = 28)]
internal struct RecordTimeLine
{
}

[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct ReqFileListAccess
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct _ExpendGop_data
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct _bookmark_info
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct _camdatarem_info_t
{
}

[StructLayout(LayoutKind.Sequential, Size = 296)]
internal struct _dgop_data
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct _dinfo_file
{
}

// 60 per-minute ints
[StructLayout(LayoutKind.Sequential, Size = 240)]
internal struct _dinfo_hour
{
}

[StructLayout(LayoutKind.Sequential, Size = 325)]
internal struct _fileinfo_ex_t
{
}

// GetGopMemorySize's per-node cost
[StructLayout(LayoutKind.Sequential, Size = 4260)]
internal struct _gop_buffer
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct _networkdrive_t
{
}

/// <summary>
/// GrowTo turns the vector's pointers into a capacity with this 168-byte step: (end - first) / 168.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 168)]
internal struct _playfile_t
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct _record_event_info
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct _thumbnail_info_t
{
}

/// <summary>
/// Six ints. The vector tests step through arrays of these 24 bytes at a time.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct _time_record
{
}

[StructLayout(LayoutKind.Sequential, Size = 192)]
internal struct _timefile_t
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct _timerec_req_t
{
}

// 16-byte section entries
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct tagMETADATA_SEC_HEADER
{
}

/// <summary>
/// An int, a rectangle count and a pointer to that many tagMetaDataObjectRect, in that order, as
/// EvgTests builds one.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct tagMetaDataFrameMain
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct tagMetaDataObjectList
{
}

/// <summary>
/// Five 4-byte fields. EvgTests puts an int first and floats in the other four, and the conversion
/// copies all five unchanged.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct tagMetaDataObjectRect
{
}

[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct tagMMETADATA_TAIL_HEADER
{
}

namespace Meta
{
	/// <summary>
	/// The values are 0, 1 and 2 in declaration order. Example passes META_TYPE_MAIN to
	/// CreateMetaItem.
	/// </summary>
	internal enum METADATA_ITEM_TYPE
	{
		META_TYPE_INVALID,
		META_TYPE_MAIN,
		META_TYPE_SEC
	}
}
