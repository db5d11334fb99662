// Stand-in for the MSVC 2010 C++ standard library (std::) types and the template code the module instantiates.
using System.Runtime.InteropServices;
using System;

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct bt
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 28)]
	internal struct StdString
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct StdWString
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct WCharCodecvt
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ia
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct PlayBackMediaListIterator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct PlayBackMediaListConstIterator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ie
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ig
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct WStreambuf
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct MetaItemList
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct RecFileDataList
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct jh
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct CharAllocator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct StdStringIterator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct StdStringConstIterator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct WCharAllocator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct MetaItemAllocator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct RecFileDataAllocator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct RecFileDataListIterator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct RecFileDataListConstIterator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ka
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct PlayBackMediaAllocator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ki
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct RecFileDataListIteratorBase
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct kk
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct MetaItemListVal
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct FileListManagerPtr
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct RecFileDataListVal
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct MetaItemListNod
	{
		[StructLayout(LayoutKind.Sequential, Size = 12)]
		internal struct _Node
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct MetaItemListNodeAllocator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct RecFileDataListNod
	{
		[StructLayout(LayoutKind.Sequential, Size = 40)]
		internal struct _Node
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct RecFileDataListNodeAllocator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ContainerProxyAllocator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct MetaItemListConstIterator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct Int64Less
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct StrListMapIterator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct my
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct StrListMapInsertResult
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct StrListMapConstIterator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct nb
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct StrListMapInsertResultBase
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct StrListMapIteratorBase
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ne
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct StringList
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct StrListMap
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct StrListMapValue
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct StringAllocator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct StringListIterator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct StringListConstIterator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct np
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct StringListIteratorBase
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct nr
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct StrListMapNod
	{
		[StructLayout(LayoutKind.Sequential, Size = 48)]
		internal struct _Node
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct StrListMapVal
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct StrListMapNodeAllocator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct StringListNod
	{
		[StructLayout(LayoutKind.Sequential, Size = 12)]
		internal struct _Node
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct StringListVal
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct StringListNodeAllocator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct StrListMapValueAllocator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct FileInfoListIterator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct FileInfoListConstIterator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct FileInfoListIteratorBase
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ol
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct om
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct FileInfoList
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct EventInfoListIterator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct EventInfoListConstIterator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct FileInfoAllocator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct EventInfoListIteratorBase
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ox
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct FileInfoListVal
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct FileInfoListNod
	{
		[StructLayout(LayoutKind.Sequential, Size = 336)]
		internal struct _Node
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct EventInfoListVal
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct EventInfoListNod
	{
		[StructLayout(LayoutKind.Sequential, Size = 12)]
		internal struct _Node
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct FileInfoListNodeAllocator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct EventInfoListNodeAllocator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct EventInfoAllocator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct NmtFileInfoListIterator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct NmtFileInfoListConstIterator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct NmtFileInfoListIteratorBase
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct pw
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct MetaItemListIterator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct MetaItemListIteratorBase
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct pz
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct NmtFileInfoList
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct NmtFileInfoAllocator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct NmtFileInfoListNod
	{
		[StructLayout(LayoutKind.Sequential, Size = 204)]
		internal struct _Node
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct NmtFileInfoListVal
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct NmtFileInfoListNodeAllocator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct CStringLess
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct NmeFileListMap
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ReqFileListAccessQueue
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct NmeFileListMapIterator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct NmeFileListMapConstIterator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct NmeFileListMapIteratorBase
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct qx
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct NmeFileInfoListIterator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct NmeFileInfoListConstIterator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct NmeFileInfoListIteratorBase
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct rb
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 20)]
	internal struct rd
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 20)]
	internal struct NmeFileListMapPairBase
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct NmeFileInfoList
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 20)]
	internal struct NmeFileListMapTree
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct ReqFileListAccessDeque
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct NmeFileListMapValue
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 20)]
	internal struct rk
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct rl
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 20)]
	internal struct rp
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct rq
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct NmeFileListMapNod
	{
		[StructLayout(LayoutKind.Sequential, Size = 36)]
		internal struct _Node
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct NmeFileListMapVal
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct NmeFileInfoListNod
	{
		[StructLayout(LayoutKind.Sequential, Size = 4)]
		internal struct _Node
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct NmeFileInfoListVal
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct NmeFileInfoListNodeAllocator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ReqFileListAccessAllocator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct NmeFileListMapNodeAllocator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct PlainMapLess
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct PlainSetLess
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct StringSet
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct uu
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct StringSetIteratorBase
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct StringMap
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct StringMapIterator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct StringMapConstIterator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct StringMapIteratorBase
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct va
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct TimeFileVectorIterator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct TimeFileVectorConstIterator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct vd
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct StringPairMap
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct StringPairMapIterator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct vg
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct vh
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct StringPairMapConstIterator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct vj
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct vk
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct StringPairMapIteratorBase
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct vm
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct vn
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct vo
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct CamDataRemListIterator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct CamDataRemListConstIterator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct CamDataRemListIteratorBase
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct vs
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct vt
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct UserEventListIterator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct UserEventListConstIterator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct UserEventListIteratorBase
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct vx
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct BookmarkListIterator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct BookmarkListConstIterator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct BookmarkListIteratorBase
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct wb
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct PlainSet
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct PlainSetIteratorBase
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct wh
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct wi
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 20)]
	internal struct TimeRecordVector
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct UIntVector
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct PlainMap
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct wn
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct wo
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct wp
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 20)]
	internal struct PlayFileVector
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct ws
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct wt
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct wu
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct wv
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct TimeRecordList
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct PlainMapTree
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct wy
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 20)]
	internal struct StringSetTree
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct StringMapTree
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct StringMapValue
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 20)]
	internal struct TimeFileVector
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct xv
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct StringPairMapTree
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct StringPairMapValue
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct xy
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct CamDataRemList
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 88)]
	internal struct WFilebuf
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct yb
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct yc
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct yd
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct PlainSetTree
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct PlainMapValue
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct yg
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct yk
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct yl
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct yo
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct PlayFileAllocator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct TimeRecordAllocator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct yz
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct MetadataHeaderListIterator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct MetadataHeaderListConstIterator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct TimeFileAllocator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct zj
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct zn
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct zo
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct zp
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct zt
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct zu
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct zv
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct zz
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct aad
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct aah
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct aai
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct TimeRecordVectorIterator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct TimeRecordVectorConstIterator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct UIntAllocator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct NetworkDriveListIteratorBase
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct MetadataHeaderListIteratorBase
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct IntListIteratorBase
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct ThumbnailListIteratorBase
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct TimeRecReqListIteratorBase
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct aax
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct aay
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct aaz
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct abb
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct abc
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct NetworkDriveListVal
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct UserEventListNod
	{
		[StructLayout(LayoutKind.Sequential, Size = 4)]
		internal struct _Node
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct UserEventListVal
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct TimeRecordListVal
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct abk
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct PlainMapNod
	{
		[StructLayout(LayoutKind.Sequential, Size = 24)]
		internal struct _Node
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct PlainMapVal
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct MetadataHeaderListVal
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct StringSetNod
	{
		[StructLayout(LayoutKind.Sequential, Size = 20)]
		internal struct _Node
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct StringMapValueAllocator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct StringMapNod
	{
		[StructLayout(LayoutKind.Sequential, Size = 40)]
		internal struct _Node
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct StringMapVal
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct IntListVal
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct StringPairMapValueAllocator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct StringPairMapNod
	{
		[StructLayout(LayoutKind.Sequential, Size = 24)]
		internal struct _Node
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct StringPairMapVal
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ThumbnailListVal
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct CamDataRemListVal
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct CamDataRemListNod
	{
		[StructLayout(LayoutKind.Sequential, Size = 12)]
		internal struct _Node
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct CamDataRemListNodeAllocator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct BookmarkListNod
	{
		[StructLayout(LayoutKind.Sequential, Size = 4)]
		internal struct _Node
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct BookmarkListVal
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct BookmarkListNodeAllocator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct TimeRecReqListVal
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct PlainSetNod
	{
		[StructLayout(LayoutKind.Sequential, Size = 20)]
		internal struct _Node
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct NetworkDriveListNod
	{
		[StructLayout(LayoutKind.Sequential, Size = 4)]
		internal struct _Node
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct TimeRecordListNod
	{
		[StructLayout(LayoutKind.Sequential, Size = 32)]
		internal struct _Node
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct TimeRecordListNodeAllocator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct PlainMapNodeAllocator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct MetadataHeaderListNod
	{
		[StructLayout(LayoutKind.Sequential, Size = 12)]
		internal struct _Node
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct MetadataHeaderListNodeAllocator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct StringSetNodeAllocator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct StringMapNodeAllocator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct IntListNod
	{
		[StructLayout(LayoutKind.Sequential, Size = 12)]
		internal struct _Node
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct IntListNodeAllocator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct StringPairMapNodeAllocator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ThumbnailListNod
	{
		[StructLayout(LayoutKind.Sequential, Size = 12)]
		internal struct _Node
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ThumbnailListNodeAllocator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct TimeRecReqListNod
	{
		[StructLayout(LayoutKind.Sequential, Size = 12)]
		internal struct _Node
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct TimeRecReqListNodeAllocator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct PlainSetNodeAllocator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct IntPair
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct PlainMapTreeBase
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct StringSetTreeBase
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct StringMapTreeBase
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct StringPairMapTreeBase
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct PlainSetTreeBase
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct TimeRecordListConstIterator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct UIntIntPair
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 20)]
	internal struct MetaFrameQueue
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 20)]
	internal struct MetaFrameDeque
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 20)]
	internal struct EvgReportVector
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct EvgReportAllocator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct EvgReportVectorIterator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct EvgReportVectorConstIterator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct agk
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct MetaFrameAllocator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct MetaFrameDequeIterator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct MetaFrameDequeConstIterator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct MetaFrameMapAllocator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct PlayBackMediaListReverseIterator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct PlayBackMediaListReverseIteratorBase
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct TimeRecordListIterator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct TimeRecordListIteratorBase
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ahc
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct locale
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ios_base
	{
		[StructLayout(LayoutKind.Sequential, Size = 4)]
		internal struct failure
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct exception
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct _Bool_struct
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct codecvt_base
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct system_error
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct runtime_error
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct _Exception_ptr
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct _Container_proxy
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct _Iterator_base12
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct _Container_base12
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct _Scalar_ptr_iterator_tag
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct bidirectional_iterator_tag
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct random_access_iterator_tag
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct _Nonscalar_ptr_iterator_tag
	{
	}

}

internal partial class Module1
{
	/// <summary>
	/// Iterator assignment: the iterator takes over the owner (the container's proxy word) of
	/// _Right. Iterators are not chained to their container, so the next-iterator word stays as
	/// the constructors leave it.
	/// </summary>
	internal static unsafe std._Iterator_base12* AssignIteratorBase(std._Iterator_base12* b, std._Iterator_base12* _Right)
	{
		*(int*)b = *(int*)_Right;
		// With _ITERATOR_DEBUG_LEVEL 2, MSVC's assignment also links the iterator into its
		// container's chain, so clearing or destroying the container marks it invalid. This stub
		// copies only the owner word, so OrphanAllIterators never reaches an iterator assigned
		// here.
		return b;
	}

	// List iterators {proxy, next iterator, node}: built on a node of the list at _Plist.

	internal static unsafe std.RecFileDataListIteratorBase* ConstructIterator(std.RecFileDataListIteratorBase* b, std.RecFileDataListNod._Node* _Pnode, std.RecFileDataListVal* _Plist)
	{
		*(int*)b = _Plist != null ? *(int*)_Plist : 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = (int)_Pnode;
		// MSVC's list iterator constructor adopts the iterator onto the list's proxy chain. Here
		// only the container's proxy word is copied and the next-iterator word is set to 0. A list
		// set up by ConstructContainerBase has proxy word 0, so an iterator built on it gets owner
		// 0.
		return b;
	}

	internal static unsafe std.MetaItemListIteratorBase* ConstructIterator(std.MetaItemListIteratorBase* b, std.MetaItemListNod._Node* _Pnode, std.MetaItemListVal* _Plist)
	{
		*(int*)b = _Plist != null ? *(int*)_Plist : 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = (int)_Pnode;
		return b;
	}

	internal static unsafe std.NmtFileInfoListIteratorBase* ConstructIterator(std.NmtFileInfoListIteratorBase* b, std.NmtFileInfoListNod._Node* _Pnode, std.NmtFileInfoListVal* _Plist)
	{
		*(int*)b = _Plist != null ? *(int*)_Plist : 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = (int)_Pnode;
		return b;
	}

	internal static unsafe std.NmeFileInfoListIteratorBase* ConstructIterator(std.NmeFileInfoListIteratorBase* b, std.NmeFileInfoListNod._Node* _Pnode, std.NmeFileInfoListVal* _Plist)
	{
		*(int*)b = _Plist != null ? *(int*)_Plist : 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = (int)_Pnode;
		return b;
	}

	internal static unsafe std.StringListIteratorBase* ConstructIterator(std.StringListIteratorBase* b, std.StringListNod._Node* _Pnode, std.StringListVal* _Plist)
	{
		*(int*)b = _Plist != null ? *(int*)_Plist : 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = (int)_Pnode;
		return b;
	}

	// Tree iterators have the same three words; the node is a tree node.

	internal static unsafe std.NmeFileListMapIteratorBase* ConstructIterator(std.NmeFileListMapIteratorBase* b, std.NmeFileListMapNod._Node* _Pnode, std.NmeFileListMapVal* _Plist)
	{
		*(int*)b = _Plist != null ? *(int*)_Plist : 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = (int)_Pnode;
		return b;
	}

	internal static unsafe std.StrListMapIteratorBase* ConstructIterator(std.StrListMapIteratorBase* b, std.StrListMapNod._Node* _Pnode, std.StrListMapVal* _Plist)
	{
		*(int*)b = _Plist != null ? *(int*)_Plist : 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = (int)_Pnode;
		return b;
	}

	// List iterator steps: a node's next link is at offset 0, its previous link at offset 4.

	internal static unsafe std.RecFileDataListConstIterator* IncrementIterator(std.RecFileDataListConstIterator* b)
	{
		*(int*)((nint)b + 8) = *(int*)*(int*)((nint)b + 8);
		// MSVC's checked list iterator reports "list iterator not incrementable" when end() is
		// stepped. This stub has no such check. It follows the head's next link, so end() wraps
		// round to the first element, because Clear leaves a list circular through its head.
		return b;
	}

	internal static unsafe std.RecFileDataListConstIterator* DecrementIterator(std.RecFileDataListConstIterator* b)
	{
		*(int*)((nint)b + 8) = *(int*)(*(int*)((nint)b + 8) + 4);
		// Also unchecked. MSVC reports "list iterator not decrementable" when stepping back from
		// begin(). Here begin() steps back onto the head node, which is end().
		return b;
	}

	internal static unsafe std.StringListConstIterator* IncrementIterator(std.StringListConstIterator* b)
	{
		*(int*)((nint)b + 8) = *(int*)*(int*)((nint)b + 8);
		return b;
	}

	internal static unsafe std.NmtFileInfoListConstIterator* IncrementIterator(std.NmtFileInfoListConstIterator* b)
	{
		*(int*)((nint)b + 8) = *(int*)*(int*)((nint)b + 8);
		return b;
	}

	internal static unsafe std.MetaItemListConstIterator* IncrementIterator(std.MetaItemListConstIterator* b)
	{
		*(int*)((nint)b + 8) = *(int*)*(int*)((nint)b + 8);
		return b;
	}

	internal static unsafe std.NmeFileInfoListConstIterator* IncrementIterator(std.NmeFileInfoListConstIterator* b)
	{
		*(int*)((nint)b + 8) = *(int*)*(int*)((nint)b + 8);
		return b;
	}

	internal static unsafe ATL.CString* DereferenceIterator(std.StringListConstIterator* b)
	{
		// MSVC's checked iterator reports "list iterator not dereferencable" on end(). Here end()
		// gives the address 8 bytes into the 12-byte head node, a slot that ConstructCopy never
		// fills with a CString.
		return (ATL.CString*)(*(int*)((nint)b + 8) + 8);
	}

	internal static unsafe LIST_NME_FILE_INFO* DereferenceIterator(std.NmeFileInfoListConstIterator* b)
	{
		return (LIST_NME_FILE_INFO*)(*(int*)((nint)b + 8) + 8);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsEqual(std.StringListConstIterator* b, std.StringListConstIterator* _Right)
	{
		// Only the node words are compared. MSVC's checked operator== first reports "list
		// iterators incompatible" when the two iterators belong to different lists.
		return *(int*)((nint)b + 8) == *(int*)((nint)_Right + 8);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsEqual(std.NmeFileInfoListConstIterator* b, std.NmeFileInfoListConstIterator* _Right)
	{
		return *(int*)((nint)b + 8) == *(int*)((nint)_Right + 8);
	}

	/// <summary>
	/// Next node in key order of the int64 map (nodes: left 0, parent 4, right 8, value 16, nil
	/// flag 41): the leftmost node of the right subtree, or else the first ancestor reached from
	/// its left side.
	/// </summary>
	internal static unsafe std.StrListMapConstIterator* IncrementIterator(std.StrListMapConstIterator* b)
	{
		nint node = *(int*)((nint)b + 8);
		// On end() (the head, nil flag set), MSVC's tree iterator stays where it is, and its
		// checked build reports an error. This stub has no check. For a non-empty map the head's
		// right link leads to the rightmost node, so end() moves onto that node or the leftmost
		// node below it. For an empty map it stays at the head.
		nint next = *(int*)(node + 8);
		if (*(sbyte*)(next + 41) == 0)
		{
			while (*(sbyte*)(*(int*)next + 41) == 0)
			{
				next = *(int*)next;
			}
		}
		else
		{
			next = *(int*)(node + 4);
			while (*(sbyte*)(next + 41) == 0 && node == *(int*)(next + 8))
			{
				node = next;
				next = *(int*)(node + 4);
			}
		}
		*(int*)((nint)b + 8) = (int)next;
		return b;
	}

	internal static unsafe std.StrListMapValue* DereferenceIterator(std.StrListMapConstIterator* b)
	{
		return (std.StrListMapValue*)(*(int*)((nint)b + 8) + 16);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsEqual(std.StrListMapConstIterator* b, std.StrListMapConstIterator* _Right)
	{
		return *(int*)((nint)b + 8) == *(int*)((nint)_Right + 8);
	}

	/// <summary>
	/// Next node of the CString-keyed map. Its node holds left 0, parent 4, right 8 and the value
	/// from 12; a link is taken as the head (nil) when it does not lead back: a real child's parent
	/// link names its parent, while the root and the head name each other.
	/// </summary>
	internal static unsafe std.NmeFileListMapConstIterator* IncrementIterator(std.NmeFileListMapConstIterator* b)
	{
		nint node = *(int*)((nint)b + 8);
		nint next = *(int*)(node + 8);
		if (*(int*)(next + 4) == (int)node && *(int*)(node + 4) != (int)next)
		{
			nint left = *(int*)next;
			while (*(int*)(left + 4) == (int)next && *(int*)(next + 4) != (int)left)
			{
				next = left;
				left = *(int*)next;
			}
		}
		else
		{
			next = *(int*)(node + 4);
			while (*(int*)(next + 4) != (int)node && node == *(int*)(next + 8))
			{
				node = next;
				next = *(int*)(node + 4);
			}
		}
		*(int*)((nint)b + 8) = (int)next;
		return b;
	}

	internal static unsafe std.NmeFileListMapValue* DereferenceIterator(std.NmeFileListMapConstIterator* b)
	{
		return (std.NmeFileListMapValue*)(*(int*)((nint)b + 8) + 12);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsEqual(std.NmeFileListMapConstIterator* b, std.NmeFileListMapConstIterator* _Right)
	{
		return *(int*)((nint)b + 8) == *(int*)((nint)_Right + 8);
	}

	/// <summary>
	/// Drops the owner of the iterator held first in the pair; the bool needs nothing.
	/// </summary>
	internal static unsafe void DestroyPair(std.StrListMapInsertResultBase* b)
	{
		OrphanIterator((std._Iterator_base12*)b);
	}

	// List clear: frees every node after destroying its value, and leaves the head linked to
	// itself with the size at 0.

	internal static unsafe void Clear(std.RecFileDataList* b)
	{
		std.RecFileDataListNod._Node* head = *(std.RecFileDataListNod._Node**)((nint)b + 4);
		std.RecFileDataListNod._Node* node = *(std.RecFileDataListNod._Node**)head;
		*(int*)head = (int)head;
		*(int*)((nint)head + 4) = (int)head;
		*(int*)((nint)b + 8) = 0;
		while (node != head)
		{
			std.RecFileDataListNod._Node* next = *(std.RecFileDataListNod._Node**)node;
			DestroyRecFileData((CRecFileData*)((nint)node + 8));
			delete((void*)node);
			node = next;
		}
	}

	internal static unsafe void Clear(std.StringList* b)
	{
		std.StringListNod._Node* head = *(std.StringListNod._Node**)((nint)b + 4);
		std.StringListNod._Node* node = *(std.StringListNod._Node**)head;
		*(int*)head = (int)head;
		*(int*)((nint)head + 4) = (int)head;
		*(int*)((nint)b + 8) = 0;
		while (node != head)
		{
			std.StringListNod._Node* next = *(std.StringListNod._Node**)node;
			CStringDestruct((ATL.CString*)((nint)node + 8));
			delete((void*)node);
			node = next;
		}
	}

	/// <summary>
	/// LIST_NME_FILE_INFO is plain data, so only the nodes are freed.
	/// </summary>
	internal static unsafe void Clear(std.NmeFileInfoList* b)
	{
		std.NmeFileInfoListNod._Node* head = *(std.NmeFileInfoListNod._Node**)((nint)b + 4);
		std.NmeFileInfoListNod._Node* node = *(std.NmeFileInfoListNod._Node**)head;
		*(int*)head = (int)head;
		*(int*)((nint)head + 4) = (int)head;
		*(int*)((nint)b + 8) = 0;
		while (node != head)
		{
			std.NmeFileInfoListNod._Node* next = *(std.NmeFileInfoListNod._Node**)node;
			delete((void*)node);
			node = next;
		}
	}

	/// <summary>
	/// Destroys a pair of a CString key (offset 0) and a list of LIST_NME_FILE_INFO (offset 4):
	/// the list's nodes and head go first, then the key.
	/// </summary>
	internal static unsafe void DestroyPair(std.NmeFileListMapPairBase* b)
	{
		std.NmeFileInfoList* list = (std.NmeFileInfoList*)((nint)b + 4);
		Clear(list);
		delete((void*)*(int*)((nint)list + 4));
		*(int*)((nint)list + 4) = 0;
		DestroyContainerBase((std._Container_base12*)list);
		CStringDestruct((ATL.CString*)b);
	}

	internal static unsafe void DestroyPair(std.rp* b)
	{
		// The same pair layout as DestroyPair's.
		DestroyPair((std.NmeFileListMapPairBase*)b);
	}

	/// <summary>
	/// Tears down the CString-keyed map (head at 8, size at 12): each node's pair at offset 12 is
	/// destroyed and the node freed, then the head. Its nodes carry no nil flag; every nil link
	/// points at the head.
	/// </summary>
	internal static unsafe void TidyTree(std.NmeFileListMapTree* b)
	{
		int head = *(int*)((nint)b + 8);
		EraseSubtree(b, *(std.NmeFileListMapNod._Node**)(head + 4));
		delete((void*)head);
		*(int*)((nint)b + 8) = 0;
		*(int*)((nint)b + 12) = 0;
	}

	/// <summary>
	/// The subtree teardown of the other trees' EraseSubtree, for the CString-keyed file-list map,
	/// which stops at the head instead of a nil flag.
	/// </summary>
	internal static unsafe void EraseSubtree(std.NmeFileListMapTree* b, std.NmeFileListMapNod._Node* _Rootnode)
	{
		std.NmeFileListMapNod._Node* node = _Rootnode;
		std.NmeFileListMapNod._Node* head = *(std.NmeFileListMapNod._Node**)((nint)b + 8);
		if (_Rootnode != head)
		{
			do
			{
				EraseSubtree(b, (std.NmeFileListMapNod._Node*)(*(int*)((nint)node + 8)));
				node = (std.NmeFileListMapNod._Node*)(*(int*)node);
				DestroyPair((std.NmeFileListMapPairBase*)((nint)_Rootnode + 12));
				delete((void*)_Rootnode);
				_Rootnode = node;
			}
			while (node != head);
		}
	}

	// Deque of ReqFileListAccess (12 bytes: int, CString, int): {proxy, map, map size, offset,
	// size}. Each map slot holds one element in its own block, element i of the queue sits in slot
	// (offset + i) % map size, and a slot is non-null exactly while its element lives.

	internal static unsafe ReqFileListAccess* Front(std.ReqFileListAccessDeque* b)
	{
		// MSVC's checked deque reports an error on front() of an empty deque. Here an empty queue
		// gives the null in its offset slot, or a read through a null map if PushBack has never
		// run.
		return (ReqFileListAccess*)*(int*)(*(int*)((nint)b + 4) + *(int*)((nint)b + 12) * 4);
	}

	internal static unsafe void PopFront(std.ReqFileListAccessDeque* b)
	{
		// MSVC's pop_front destroys the element but keeps its block until the deque is tidied.
		// This stub frees the block and nulls the slot, and PushBack in turn always allocates a
		// fresh block, where MSVC reuses a non-null one. There is no empty check either: on an
		// empty queue the size at +16 wraps to 0xFFFFFFFF.
		int* slot = (int*)(*(int*)((nint)b + 4) + *(int*)((nint)b + 12) * 4);
		DestroyReqFileListAccess((ReqFileListAccess*)*slot);
		delete((void*)*slot);
		*slot = 0;
		uint off = (uint)(*(int*)((nint)b + 12)) + 1u;
		if (off >= (uint)(*(int*)((nint)b + 8)))
		{
			off = 0u;
		}
		uint size = (uint)(*(int*)((nint)b + 16)) - 1u;
		*(int*)((nint)b + 16) = (int)size;
		*(int*)((nint)b + 12) = size == 0u ? 0 : (int)off;
	}

	internal static unsafe void PushBack(std.ReqFileListAccessDeque* b, ReqFileListAccess* _Val)
	{
		uint mapSize = (uint)(*(int*)((nint)b + 8));
		uint off = (uint)(*(int*)((nint)b + 12));
		uint size = (uint)(*(int*)((nint)b + 16));
		// Before growing the map, MSVC throws length_error when the map is already at its largest
		// size. This push_back has no such check.
		if (mapSize <= size + 1u)
		{
			// Double the map (8 slots at first), keeping each element's slot index counted up
			// from the offset, so the wrapped part moves past the old end.
			uint newSize = mapSize == 0u ? 8u : mapSize * 2u;
			int* newMap = (int*)@new(newSize * 4u);
			int* oldMap = (int*)*(int*)((nint)b + 4);
			for (uint i = 0u; i < newSize; i++)
			{
				newMap[i] = 0;
			}
			for (uint j = 0u; j < mapSize; j++)
			{
				newMap[j >= off ? j : j + mapSize] = oldMap[j];
			}
			if (oldMap != null)
			{
				delete((void*)oldMap);
			}
			*(int*)((nint)b + 4) = (int)newMap;
			*(int*)((nint)b + 8) = (int)newSize;
			mapSize = newSize;
		}
		// Elements never move, so _Val may be an element of this queue.
		nint p = (nint)@new(12u);
		*(int*)p = *(int*)_Val;
		CStringConstruct((ATL.CString*)(p + 4), (ATL.CString*)((nint)_Val + 4));
		*(int*)(p + 8) = *(int*)((nint)_Val + 8);
		*(int*)(*(int*)((nint)b + 4) + (int)((off + size) % mapSize) * 4) = (int)p;
		*(int*)((nint)b + 16) = (int)(size + 1u);
	}

	/// <summary>
	/// std::string == C string: equal lengths and equal characters.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool StringEquals(std.StdString* _Left, sbyte* _Right)
	{
		uint len = 0u;
		while (_Right[len] != 0)
		{
			len++;
		}
		return GetStringLength(_Left) == len && CompareChars(GetStringData(_Left), _Right, len) == 0;
	}

	// Allocators: _Count elements of the element size; a byte count past 32 bits throws.

	internal static unsafe std._Container_proxy* AllocateProxies(uint _Count, uint h)
	{
		// MSVC's allocator throws std::bad_alloc when _Count elements would not fit the address
		// range. Here checked arithmetic throws OverflowException instead. A failing @new gives
		// whatever Marshal.AllocHGlobal throws (OutOfMemoryException), not bad_alloc.
		return (std._Container_proxy*)@new(checked(_Count * 8u));
	}

	internal static unsafe char* AllocateWideChars(uint _Count, uint h)
	{
		return (char*)@new(checked(_Count * 2u));
	}

	internal static unsafe std.StringListNod._Node* AllocateStringListNodes(uint _Count, uint h)
	{
		return (std.StringListNod._Node*)@new(checked(_Count * 12u));
	}

	internal static unsafe std.MetaItemListNod._Node* AllocateMetaItemListNodes(uint _Count, uint h)
	{
		return (std.MetaItemListNod._Node*)@new(checked(_Count * 12u));
	}

	internal static unsafe std.NmtFileInfoListNod._Node* AllocateNmtFileInfoListNodes(uint _Count, uint h)
	{
		// Two links and an NMT_FILEINFO of 196 bytes.
		return (std.NmtFileInfoListNod._Node*)@new(checked(_Count * 204u));
	}

	internal static unsafe std.RecFileDataListNod._Node* AllocateRecFileDataListNodes(uint _Count, uint h)
	{
		// Two links and a CRecFileData of 32 bytes.
		return (std.RecFileDataListNod._Node*)@new(checked(_Count * 40u));
	}

	// map<__int64, list<CString>>: tree iterator {proxy, next, node}, pair<iterator, bool> is 16
	// bytes.

	internal static unsafe void ConstructIterator(std.StrListMapConstIterator* b)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = 0;
	}

	/// <summary>
	/// pair<iterator, bool>: the iterator is copied into the first 12 bytes, the flag goes to +12.
	/// </summary>
	internal static unsafe void ConstructPair(std.StrListMapInsertResultBase* b, std.StrListMapIterator* _Val1, bool* _Val2)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		AssignIterator((std.StrListMapIterator*)b, _Val1);
		*(bool*)((nint)b + 12) = *_Val2;
	}

	internal static unsafe void ConstructPairFrom(std.StrListMapInsertResultBase* b, std.StrListMapIterator* _Val1, bool* _Val2)
	{
		ConstructPair(b, _Val1, _Val2);
	}

	/// <summary>
	/// Copy-constructs a list of CStrings {proxy, head, size}: a new proxy and head node, then one
	/// 12-byte node {next, prev, CString} per source element, appended in order.
	/// </summary>
	internal static unsafe void ConstructCopy(std.StringList* b, std.StringList* _Right)
	{
		// In builds with this layout, MSVC's list constructor allocates a _Container_proxy here
		// and points it back at the list. This stub leaves the proxy word 0, so no iterator chain
		// exists for OrphanAllIterators or OrphanIteratorRange to walk.
		ConstructContainerBase((std._Container_base12*)b);
		int head = (int)@new(12u);
		*(int*)head = head;
		*(int*)(head + 4) = head;
		*(int*)((nint)b + 4) = head;
		*(int*)((nint)b + 8) = 0;
		int end = *(int*)((nint)_Right + 4);
		for (int node = *(int*)end; node != end; node = *(int*)node)
		{
			int ptr = (int)@new(12u);
			CStringConstruct((ATL.CString*)(ptr + 8), (ATL.CString*)(node + 8));
			int prev = *(int*)(head + 4);
			*(int*)ptr = head;
			*(int*)(ptr + 4) = prev;
			*(int*)prev = ptr;
			*(int*)(head + 4) = ptr;
			*(int*)((nint)b + 8) = *(int*)((nint)b + 8) + 1;
		}
	}

	/// <summary>
	/// Destroys a list of CStrings: each string and node, then the head node and the proxy.
	/// </summary>
	internal static unsafe void DestroyList(std.StringList* b)
	{
		int head = *(int*)((nint)b + 4);
		if (head != 0)
		{
			Clear(b);
			delete((void*)head);
		}
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = 0;
		DestroyContainerBase((std._Container_base12*)b);
	}

	/// <summary>
	/// Tree nodes of this map are 48 bytes: links at 0/4/8, the 24-byte pair at +16, colour +40,
	/// nil flag +41.
	/// </summary>
	internal static unsafe std.StrListMapNod._Node* AllocateStrListMapNodes(uint _Count, uint __unnamed001)
	{
		return (std.StrListMapNod._Node*)@new(checked(_Count * 48u));
	}

	internal static unsafe void ConstructValue(std.StrListMapValueAllocator* _Alval, std.StrListMapValue* _Pdest, std.StrListMapValue* _Src)
	{
		if (_Pdest != null)
		{
			*(long*)_Pdest = *(long*)_Src;
			ConstructCopy((std.StringList*)((nint)_Pdest + 8), (std.StringList*)((nint)_Src + 8));
		}
	}

	internal static unsafe void ConstructValue(std.StrListMapValueAllocator* _Alval, std.StrListMapValue* _Pdest, std.my* _Src)
	{
		ConstructValue(_Alval, _Pdest, (std.StrListMapValue*)_Src);
	}

	// Lists {proxy, head, size} with nodes {next, prev, value}; iterators {proxy, next, node}.

	internal static unsafe void ConstructIterator(std.EventInfoListIteratorBase* b, std.EventInfoListNod._Node* _Pnode, std.EventInfoListVal* _Plist)
	{
		*(int*)b = _Plist != null ? *(int*)_Plist : 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = (int)_Pnode;
	}

	internal static unsafe void ConstructIterator(std.FileInfoListIteratorBase* b, std.FileInfoListNod._Node* _Pnode, std.FileInfoListVal* _Plist)
	{
		*(int*)b = _Plist != null ? *(int*)_Plist : 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = (int)_Pnode;
	}

	internal static unsafe _fileinfo_ex_t* DereferenceIterator(std.FileInfoListConstIterator* b)
	{
		return (_fileinfo_ex_t*)(*(int*)((nint)b + 8) + 8);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsEqual(std.FileInfoListConstIterator* b, std.FileInfoListConstIterator* _Right)
	{
		return *(int*)((nint)b + 8) == *(int*)((nint)_Right + 8);
	}

	/// <summary>
	/// clear(): the head is relinked to itself and the size zeroed, then every node is freed.
	/// </summary>
	internal static unsafe void Clear(std.FileInfoList* b)
	{
		Clear((std.NmeFileInfoList*)b);
	}

	internal static unsafe void IncrementIterator(std.FileInfoListConstIterator* b)
	{
		*(int*)((nint)b + 8) = *(int*)(*(int*)((nint)b + 8));
	}

	/// <summary>
	/// Node of list<_fileinfo_ex_t>: two links and the 325-byte value, padded to 336 bytes.
	/// </summary>
	internal static unsafe std.FileInfoListNod._Node* AllocateFileInfoListNodes(uint _Count, uint __unnamed001)
	{
		return (std.FileInfoListNod._Node*)@new(checked(_Count * 336u));
	}

	internal static unsafe std.EventInfoListNod._Node* AllocateEventInfoListNodes(uint _Count, uint __unnamed001)
	{
		return (std.EventInfoListNod._Node*)@new(checked(_Count * 12u));
	}

	/// <summary>
	/// clear() of list<NMT_FILEINFO>: each value is destroyed before its node is freed.
	/// </summary>
	internal static unsafe void Clear(std.NmtFileInfoList* b)
	{
		int head = *(int*)((nint)b + 4);
		int node = *(int*)head;
		*(int*)head = head;
		*(int*)(head + 4) = head;
		*(int*)((nint)b + 8) = 0;
		while (node != head)
		{
			int next = *(int*)node;
			DestroyNmtFileInfo((NMT_FILEINFO*)(node + 8));
			delete((void*)node);
			node = next;
		}
	}

	/// <summary>
	/// clear() of list<CMetaItem*>: the nodes are freed, the items they point to are not.
	/// </summary>
	internal static unsafe void Clear(std.MetaItemList* b)
	{
		Clear((std.NmeFileInfoList*)b);
	}

	internal static unsafe CRecFileData* DereferenceIterator(std.RecFileDataListConstIterator* b)
	{
		return (CRecFileData*)(*(int*)((nint)b + 8) + 8);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsEqual(std.RecFileDataListConstIterator* b, std.RecFileDataListConstIterator* _Right)
	{
		return *(int*)((nint)b + 8) == *(int*)((nint)_Right + 8);
	}

	internal static unsafe NMT_FILEINFO* DereferenceIterator(std.NmtFileInfoListConstIterator* b)
	{
		return (NMT_FILEINFO*)(*(int*)((nint)b + 8) + 8);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsEqual(std.NmtFileInfoListConstIterator* b, std.NmtFileInfoListConstIterator* _Right)
	{
		return *(int*)((nint)b + 8) == *(int*)((nint)_Right + 8);
	}

	internal static unsafe CMetaItem** DereferenceIterator(std.MetaItemListConstIterator* b)
	{
		return (CMetaItem**)(*(int*)((nint)b + 8) + 8);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsEqual(std.MetaItemListConstIterator* b, std.MetaItemListConstIterator* _Right)
	{
		return *(int*)((nint)b + 8) == *(int*)((nint)_Right + 8);
	}

	/// <summary>
	/// string::assign(_Right, _Roff, _Count) on {proxy, 16-byte buffer or pointer, size +20,
	/// capacity +24}. A longer text than the capacity gets a new heap block (at least half again
	/// the old capacity); assigning a string to itself keeps the chosen part in place.
	/// </summary>
	internal static unsafe std.StdString* AssignString(std.StdString* b, std.StdString* _Right, uint _Roff, uint _Count)
	{
		// MSVC's assign first throws out_of_range ("invalid string position") when _Roff is past
		// _Right's size. Here the unsigned subtraction wraps instead, and only the _Count limit
		// bounds num.
		uint num = (uint)(*(int*)((nint)_Right + 20)) - _Roff;
		if (_Count < num)
		{
			num = _Count;
		}
		sbyte* src = GetStringChars(_Right) + _Roff;
		uint cap = (uint)(*(int*)((nint)b + 24));
		if (b != _Right && cap < num)
		{
			uint newcap = num | 15u;
			if (newcap < cap + cap / 2u)
			{
				newcap = cap + cap / 2u;
			}
			int ptr = (int)@new(newcap + 1u);
			if (16u <= cap)
			{
				delete((void*)(*(int*)((nint)b + 4)));
			}
			*(int*)((nint)b + 4) = ptr;
			*(int*)((nint)b + 24) = (int)newcap;
		}
		sbyte* dest = GetStringChars(b);
		MoveChars(dest, src, num);
		*(int*)((nint)b + 20) = (int)num;
		dest[num] = 0;
		return b;
	}

	/// <summary>
	/// The part of the pair whose first member is a CString: destroying it destroys that string.
	/// </summary>
	internal static unsafe void Destroy(std.vk* pThis)
	{
		CStringDestruct((ATL.CString*)pThis);
	}

	internal static unsafe void Destroy(std.vo* pThis)
	{
		CStringDestruct((ATL.CString*)pThis);
	}

	// vector<_playfile_t> {proxy, first, last, end, allocator}, 168-byte elements.

	internal static unsafe _playfile_t* ElementAt(std.PlayFileVector* b, uint _Pos)
	{
		return (_playfile_t*)(*(int*)((nint)b + 4) + (int)(_Pos * 168u));
	}

	/// <summary>
	/// clear(): the elements hold no resources, so last goes back to first and the storage stays.
	/// </summary>
	internal static unsafe void Clear(std.PlayFileVector* b)
	{
		*(int*)((nint)b + 8) = *(int*)((nint)b + 4);
	}

	// Tree destructors: tree {proxy, ?, head +8, size +12}, nodes {left, parent, right, value...}.
	// The subtree from the root (head->parent) is erased, the head node freed, then the proxy.

	internal static unsafe void TidyTree(std.PlainMapTree* b)
	{
		int head = *(int*)((nint)b + 8);
		EraseSubtree(b, (std.PlainMapNod._Node*)(*(int*)(head + 4)));
		*(int*)((nint)b + 12) = 0;
		delete((void*)head);
		*(int*)((nint)b + 8) = 0;
		DestroyContainer((std.PlainMapTreeBase*)b);
	}

	/// <summary>
	/// set<CString>: nodes hold the string at +12, colour +16, nil flag +17.
	/// </summary>
	internal static unsafe void TidyTree(std.StringSetTree* b)
	{
		int head = *(int*)((nint)b + 8);
		EraseStringSet(*(int*)(head + 4));
		*(int*)((nint)b + 12) = 0;
		delete((void*)head);
		*(int*)((nint)b + 8) = 0;
		DestroyContainer((std.StringSetTreeBase*)b);
	}

	internal static unsafe void TidyTree(std.StringMapTree* b)
	{
		int head = *(int*)((nint)b + 8);
		EraseSubtree(b, (std.StringMapNod._Node*)(*(int*)(head + 4)));
		*(int*)((nint)b + 12) = 0;
		delete((void*)head);
		*(int*)((nint)b + 8) = 0;
		DestroyContainer((std.StringMapTreeBase*)b);
	}

	internal static unsafe void TidyTree(std.StringPairMapTree* b)
	{
		int head = *(int*)((nint)b + 8);
		EraseSubtree(b, (std.StringPairMapNod._Node*)(*(int*)(head + 4)));
		*(int*)((nint)b + 12) = 0;
		delete((void*)head);
		*(int*)((nint)b + 8) = 0;
		DestroyContainer((std.StringPairMapTreeBase*)b);
	}

	internal static unsafe void TidyTree(std.PlainSetTree* b)
	{
		int head = *(int*)((nint)b + 8);
		EraseSubtree(b, (std.PlainSetNod._Node*)(*(int*)(head + 4)));
		*(int*)((nint)b + 12) = 0;
		delete((void*)head);
		*(int*)((nint)b + 8) = 0;
		DestroyContainer((std.PlainSetTreeBase*)b);
	}

	internal static unsafe void DecrementIterator(std.MetadataHeaderListConstIterator* b)
	{
		*(int*)((nint)b + 8) = *(int*)(*(int*)((nint)b + 8) + 4);
	}

	// vector<EVG_REPORT_T> {proxy, first +4, last +8, end +12, allocator +16}, 32-byte elements.

	internal static unsafe void ConstructIterator(std.EvgReportVectorConstIterator* b, EVG_REPORT_T* _Parg, std._Container_base12* _Pvector)
	{
		*(int*)b = _Pvector != null ? *(int*)_Pvector : 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = (int)_Parg;
	}

	/// <summary>
	/// Makes room for _Count more reports: when the size would pass the capacity, the storage
	/// moves to a block of the ReportVectorGrowTo size and the old block is freed.
	/// </summary>
	internal static unsafe void Reserve(std.EvgReportVector* b, uint _Count)
	{
		uint size = ReportVectorSize(b);
		// MSVC's _Reserve throws length_error ("vector<T> too long") when size plus _Count would
		// pass max_size. Here the uint sum is unchecked, so a wrapped sum can skip the growth.
		if (ReportVectorCapacity(b) < size + _Count)
		{
			uint cap = ReportVectorGrowTo(b, size + _Count);
			EVG_REPORT_T* ptr = AllocateReports(cap, 0u);
			EVG_REPORT_T* first = (EVG_REPORT_T*)(*(int*)((nint)b + 4));
			ReportVectorMoveRange(b, first, (EVG_REPORT_T*)(*(int*)((nint)b + 8)), ptr);
			if (first != null)
			{
				OrphanAllIterators((std._Container_base12*)b);
				delete((void*)first);
			}
			*(int*)((nint)b + 12) = (int)ptr + (int)(cap * 32u);
			*(int*)((nint)b + 8) = (int)ptr + (int)(size * 32u);
			*(int*)((nint)b + 4) = (int)ptr;
		}
	}

	/// <summary>
	/// Orphans the iterators on the proxy's chain (+4, linked through +4) whose element pointer
	/// lies in [_First, _Last].
	/// </summary>
	internal static unsafe void OrphanRange(std.EvgReportVector* b, uint _First, uint _Last)
	{
		OrphanIteratorRange(b, _First, _Last);
	}

	internal static unsafe void CheckCompatible(std.EvgReportVectorConstIterator* b, std.EvgReportVectorConstIterator* _Right)
	{
		CheckSameContainer(b, _Right);
	}

	internal static unsafe void Construct(std.EvgReportAllocator* b, int _Ptr, int _Val)
	{
		if (_Ptr != 0)
		{
			Buffer.MemoryCopy((void*)_Val, (void*)_Ptr, 32, 32);
		}
	}

	internal static unsafe void Construct(std.EvgReportAllocator* b, int _Ptr, EVG_REPORT_T* _Val)
	{
		Construct(b, _Ptr, (int)_Val);
	}

	internal static unsafe EVG_REPORT_T* AllocateReports(uint _Count, uint __unnamed001)
	{
		return (EVG_REPORT_T*)@new(checked(_Count * 32u));
	}

	/// <summary>
	/// Copies the reports of [_First, _Last) into raw storage at _Dest and returns its new end.
	/// </summary>
	internal static unsafe EVG_REPORT_T* UninitializedMove(EVG_REPORT_T* _First, EVG_REPORT_T* _Last, EVG_REPORT_T* _Dest, std.EvgReportAllocator* _Al, uint __unnamed004, std._Nonscalar_ptr_iterator_tag __unnamed005)
	{
		for (; _First != _Last; _First = (EVG_REPORT_T*)((nint)_First + 32))
		{
			Construct(_Al, (int)_Dest, (int)_First);
			_Dest = (EVG_REPORT_T*)((nint)_Dest + 32);
		}
		return _Dest;
	}

	// deque<tagMetaDataFrameMain*> {proxy, map +4, mapsize +8, offset +12, size +16}: blocks of four
	// pointers; element n of the map sits in block n / 4 (wrapping at mapsize), slot n % 4. Its
	// iterator is {owner, next, offset}: the containers here carry no proxy (ConstructContainerBase
	// leaves the word 0), so the owner word holds the deque itself.

	/// <summary>
	/// push_back. When a new block would be needed and the map has no spare entry, the map grows
	/// (8 entries, then doubling) with the first block moved to entry 0.
	/// </summary>
	internal static unsafe void PushBack(std.MetaFrameDeque* b, tagMetaDataFrameMain** _Val)
	{
		uint off = (uint)(*(int*)((nint)b + 12) + *(int*)((nint)b + 16));
		uint mapsize = (uint)(*(int*)((nint)b + 8));
		if ((off & 3u) == 0u && mapsize <= ((uint)(*(int*)((nint)b + 16)) + 4u) / 4u)
		{
			// MSVC's map growth throws length_error when the map cannot grow any further. This
			// push_back has no such check before doubling.
			uint newsize = mapsize != 0u ? mapsize * 2u : 8u;
			tagMetaDataFrameMain*** map = (tagMetaDataFrameMain***)(*(int*)((nint)b + 4));
			tagMetaDataFrameMain*** newmap = AllocateMetaFrameMap(newsize, 0u);
			// MSVC's map growth keeps the first block at its old map index and leaves the offset
			// unchanged. This stub lays the blocks out from entry 0 instead and keeps only the
			// offset's slot within its block. Example: mapsize 8, offset 13, size 31. Blocks 3..7
			// go to entries 0..4 and blocks 0..2 to entries 5..7, the offset becomes 1, and the
			// new element lands in entry 8, slot 0.
			uint first = mapsize != 0u ? (uint)(*(int*)((nint)b + 12)) / 4u % mapsize : 0u;
			tagMetaDataFrameMain*** end = MoveMetaFrameMap((tagMetaDataFrameMain***)((nint)map + (int)(first * 4u)), (tagMetaDataFrameMain***)((nint)map + (int)(mapsize * 4u)), newmap, null);
			end = MoveMetaFrameMap(map, (tagMetaDataFrameMain***)((nint)map + (int)(first * 4u)), end, null);
			tagMetaDataFrameMain** empty = null;
			FillMetaFrameMap(end, newsize - mapsize, &empty);
			if (map != null)
			{
				delete((void*)map);
			}
			*(int*)((nint)b + 4) = (int)newmap;
			*(int*)((nint)b + 8) = (int)newsize;
			*(int*)((nint)b + 12) = (int)((uint)(*(int*)((nint)b + 12)) & 3u);
			off = (uint)(*(int*)((nint)b + 12) + *(int*)((nint)b + 16));
			mapsize = newsize;
		}
		uint block = off / 4u;
		if (mapsize <= block)
		{
			block -= mapsize;
		}
		int* slot = (int*)(*(int*)((nint)b + 4) + (int)(block * 4u));
		if (*slot == 0)
		{
			*slot = (int)AllocateMetaFrames(4u, 0u);
		}
		*(int*)(*slot + (int)((off & 3u) * 4u)) = *(int*)_Val;
		*(int*)((nint)b + 16) = *(int*)((nint)b + 16) + 1;
	}

	/// <summary>
	/// front(): the element at the deque's offset.
	/// </summary>
	internal static unsafe tagMetaDataFrameMain** Front(std.MetaFrameDeque* b)
	{
		// MSVC's checked deque reports an error on front() of an empty deque. This stub does not
		// check and reads whatever block pointer sits at that map entry, possibly null.
		uint off = (uint)(*(int*)((nint)b + 12));
		uint block = off / 4u;
		if ((uint)(*(int*)((nint)b + 8)) <= block)
		{
			block -= (uint)(*(int*)((nint)b + 8));
		}
		return (tagMetaDataFrameMain**)(*(int*)(*(int*)((nint)b + 4) + (int)(block * 4u)) + (int)((off & 3u) * 4u));
	}

	internal static unsafe void ThrowLengthError(std.MetaFrameDeque* b)
	{
		// MSVC's _Xlen throws std::length_error with this text. This stub throws
		// InvalidOperationException instead.
		throw new InvalidOperationException("deque<T> too long");
	}

	internal static unsafe tagMetaDataFrameMain** DereferenceIterator(std.MetaFrameDequeConstIterator* b)
	{
		// MSVC's checked deque iterator reports an error when its offset lies outside the deque.
		// This stub reads the slot without checking.
		int deque = *(int*)b;
		uint off = (uint)(*(int*)((nint)b + 8));
		uint block = off / 4u;
		if ((uint)(*(int*)(deque + 8)) <= block)
		{
			block -= (uint)(*(int*)(deque + 8));
		}
		return (tagMetaDataFrameMain**)(*(int*)(*(int*)(deque + 4) + (int)(block * 4u)) + (int)((off & 3u) * 4u));
	}

	internal static unsafe void ConstructIterator(std.MetaFrameDequeConstIterator* b, uint _Off, std._Container_base12* _Pdeque)
	{
		*(int*)b = (int)_Pdeque;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = (int)_Off;
	}

	internal static unsafe tagMetaDataFrameMain** AllocateMetaFrames(uint _Count, uint __unnamed001)
	{
		return (tagMetaDataFrameMain**)@new(checked(_Count * 4u));
	}

	internal static unsafe tagMetaDataFrameMain*** AllocateMetaFrameMap(uint _Count, uint __unnamed001)
	{
		return (tagMetaDataFrameMain***)@new(checked(_Count * 4u));
	}

	/// <summary>
	/// Moves map entries (plain pointers) as one block copy; returns the end of the destination.
	/// </summary>
	internal static unsafe tagMetaDataFrameMain*** UninitializedMove(tagMetaDataFrameMain*** _First, tagMetaDataFrameMain*** _Last, tagMetaDataFrameMain*** _Dest, std.MetaFrameMapAllocator* _Al, std._Scalar_ptr_iterator_tag __unnamed004)
	{
		uint count = (uint)((nint)_Last - (nint)_First) / 4u;
		memmove((void*)_Dest, (void*)_First, count * 4u);
		return (tagMetaDataFrameMain***)((nint)_Dest + (int)(count * 4u));
	}

	// list<CPlayBackMedia*> iterators {proxy, next, node} and their reverse_iterator wrappers.

	/// <summary>
	/// Destroys the reverse iterator's base iterator. Iterators are never put on a chain (see
	/// AssignIteratorBase), so it only drops the owner.
	/// </summary>
	internal static unsafe void DestroyIterator(std.PlayBackMediaListReverseIteratorBase* b)
	{
		OrphanIterator((std._Iterator_base12*)b);
	}

	internal static unsafe void ConstructIterator(std.PlayBackMediaListReverseIteratorBase* b, std.PlayBackMediaListReverseIteratorBase* h)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		AssignIterator((std.PlayBackMediaListConstIterator*)b, (std.PlayBackMediaListConstIterator*)h);
	}

	internal static unsafe void DecrementIterator(std.PlayBackMediaListConstIterator* b)
	{
		*(int*)((nint)b + 8) = *(int*)(*(int*)((nint)b + 8) + 4);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsEqual(std.PlayBackMediaListReverseIteratorBase* _Left, std.PlayBackMediaListReverseIteratorBase* _Right)
	{
		return *(int*)((nint)_Left + 8) == *(int*)((nint)_Right + 8);
	}

	// list<_time_record> iterators {proxy, next, node}; nodes {next, prev, 24-byte record}.

	internal static unsafe void ConstructIterator(std.TimeRecordListIteratorBase* b, std.TimeRecordListNod._Node* _Pnode, std.TimeRecordListVal* _Plist)
	{
		*(int*)b = _Plist != null ? *(int*)_Plist : 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = (int)_Pnode;
	}

	internal static unsafe _time_record* DereferenceIterator(std.TimeRecordListConstIterator* b)
	{
		return (_time_record*)(*(int*)((nint)b + 8) + 8);
	}

	internal static unsafe void IncrementIterator(std.TimeRecordListConstIterator* b)
	{
		*(int*)((nint)b + 8) = *(int*)(*(int*)((nint)b + 8));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsEqual(std.TimeRecordListConstIterator* b, std.TimeRecordListConstIterator* _Right)
	{
		return *(int*)((nint)b + 8) == *(int*)((nint)_Right + 8);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsEqual(std.MetadataHeaderListConstIterator* b, std.MetadataHeaderListConstIterator* _Right)
	{
		return *(int*)((nint)b + 8) == *(int*)((nint)_Right + 8);
	}

	// Unlinks from the container's proxy chain (as OrphanAllIterators walks it) every iterator whose
	// pointer at offset 8 lies in [_First, _Last].
	static unsafe void OrphanIteratorRange(void* cont, uint _First, uint _Last)
	{
		// MSVC walks this chain while holding its debug lock. This stub takes no lock, and it
		// returns at once for the proxy word 0 that ConstructContainerBase leaves.
		int proxy = *(int*)cont;
		if (proxy == 0)
		{
			return;
		}
		int* pnext = (int*)(proxy + 4);
		while (*pnext != 0)
		{
			int it = *pnext;
			uint ptr = *(uint*)(it + 8);
			if (ptr < _First || _Last < ptr)
			{
				pnext = (int*)(it + 4);
			}
			else
			{
				*(int*)it = 0;
				*pnext = *(int*)(it + 4);
			}
		}
	}

	// Iterators compare only within one container: both must carry the same proxy word.
	static unsafe void CheckSameContainer(void* b, void* _Right)
	{
		// MSVC's _Compat reports "vector iterators incompatible" through its debug-error handler,
		// not a C++ exception, and it also rejects iterators that have no container. Here an
		// InvalidOperationException is thrown instead. Two iterators whose proxy words are both 0,
		// as ConstructContainerBase leaves them, always pass.
		if (*(int*)b != *(int*)_Right)
		{
			throw new InvalidOperationException("vector iterators incompatible");
		}
	}

	// Iterator constructors {proxy, next iterator, pointer}: the owner is the container's proxy word
	// (as AssignIteratorBase copies it).
	internal static unsafe std.StdStringConstIterator* ConstructIterator(std.StdStringConstIterator* b, sbyte* _Parg, std._Container_base12* _Pstring)
	{
		*(int*)b = _Pstring != null ? *(int*)_Pstring : 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = (int)_Parg;
		return b;
	}

	internal static unsafe std.TimeRecordVectorConstIterator* ConstructIterator(std.TimeRecordVectorConstIterator* b, _time_record* _Parg, std._Container_base12* _Pvector)
	{
		*(int*)b = _Pvector != null ? *(int*)_Pvector : 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = (int)_Parg;
		return b;
	}

	internal static unsafe std.UserEventListIteratorBase* ConstructIterator(std.UserEventListIteratorBase* b, std.UserEventListNod._Node* _Pnode, std.UserEventListVal* _Plist)
	{
		*(int*)b = _Plist != null ? *(int*)_Plist : 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = (int)_Pnode;
		return b;
	}

	internal static unsafe std.BookmarkListIteratorBase* ConstructIterator(std.BookmarkListIteratorBase* b, std.BookmarkListNod._Node* _Pnode, std.BookmarkListVal* _Plist)
	{
		*(int*)b = _Plist != null ? *(int*)_Plist : 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = (int)_Pnode;
		return b;
	}

	internal static unsafe std.NetworkDriveListIteratorBase* ConstructIterator(std.NetworkDriveListIteratorBase* b, std.NetworkDriveListNod._Node* _Pnode, std.NetworkDriveListVal* _Plist)
	{
		*(int*)b = _Plist != null ? *(int*)_Plist : 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = (int)_Pnode;
		return b;
	}

	internal static unsafe std.wo* ConstructIterator(std.wo* b, std.PlainMapNod._Node* _Pnode, std.PlainMapVal* _Plist)
	{
		*(int*)b = _Plist != null ? *(int*)_Plist : 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = (int)_Pnode;
		return b;
	}

	internal static unsafe std.MetadataHeaderListIteratorBase* ConstructIterator(std.MetadataHeaderListIteratorBase* b, std.MetadataHeaderListNod._Node* _Pnode, std.MetadataHeaderListVal* _Plist)
	{
		*(int*)b = _Plist != null ? *(int*)_Plist : 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = (int)_Pnode;
		return b;
	}

	internal static unsafe std.StringMapIteratorBase* ConstructIterator(std.StringMapIteratorBase* b, std.StringMapNod._Node* _Pnode, std.StringMapVal* _Plist)
	{
		*(int*)b = _Plist != null ? *(int*)_Plist : 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = (int)_Pnode;
		return b;
	}

	internal static unsafe std.IntListIteratorBase* ConstructIterator(std.IntListIteratorBase* b, std.IntListNod._Node* _Pnode, std.IntListVal* _Plist)
	{
		*(int*)b = _Plist != null ? *(int*)_Plist : 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = (int)_Pnode;
		return b;
	}

	internal static unsafe std.StringPairMapIteratorBase* ConstructIterator(std.StringPairMapIteratorBase* b, std.StringPairMapNod._Node* _Pnode, std.StringPairMapVal* _Plist)
	{
		*(int*)b = _Plist != null ? *(int*)_Plist : 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = (int)_Pnode;
		return b;
	}

	internal static unsafe std.ThumbnailListIteratorBase* ConstructIterator(std.ThumbnailListIteratorBase* b, std.ThumbnailListNod._Node* _Pnode, std.ThumbnailListVal* _Plist)
	{
		*(int*)b = _Plist != null ? *(int*)_Plist : 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = (int)_Pnode;
		return b;
	}

	internal static unsafe std.CamDataRemListIteratorBase* ConstructIterator(std.CamDataRemListIteratorBase* b, std.CamDataRemListNod._Node* _Pnode, std.CamDataRemListVal* _Plist)
	{
		*(int*)b = _Plist != null ? *(int*)_Plist : 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = (int)_Pnode;
		return b;
	}

	internal static unsafe std.TimeRecReqListIteratorBase* ConstructIterator(std.TimeRecReqListIteratorBase* b, std.TimeRecReqListNod._Node* _Pnode, std.TimeRecReqListVal* _Plist)
	{
		*(int*)b = _Plist != null ? *(int*)_Plist : 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = (int)_Pnode;
		return b;
	}

	// Dereference: list nodes keep the value at offset 8, tree nodes at 12, vector iterators point at
	// it.
	internal static unsafe CPlayBackMedia** DereferenceIterator(std.PlayBackMediaListConstIterator* b)
	{
		return (CPlayBackMedia**)(*(int*)((nint)b + 8) + 8);
	}

	internal static unsafe _camdatarem_info_t** DereferenceIterator(std.CamDataRemListConstIterator* b)
	{
		return (_camdatarem_info_t**)(*(int*)((nint)b + 8) + 8);
	}

	internal static unsafe CUserEventManulaRecord** DereferenceIterator(std.UserEventListConstIterator* b)
	{
		return (CUserEventManulaRecord**)(*(int*)((nint)b + 8) + 8);
	}

	internal static unsafe _bookmark_info* DereferenceIterator(std.BookmarkListConstIterator* b)
	{
		return (_bookmark_info*)(*(int*)((nint)b + 8) + 8);
	}

	internal static unsafe std.StringMapValue* DereferenceIterator(std.StringMapConstIterator* b)
	{
		return (std.StringMapValue*)(*(int*)((nint)b + 8) + 12);
	}

	internal static unsafe std.StringPairMapValue* DereferenceIterator(std.StringPairMapConstIterator* b)
	{
		return (std.StringPairMapValue*)(*(int*)((nint)b + 8) + 12);
	}

	internal static unsafe _timefile_t* DereferenceIterator(std.TimeFileVectorConstIterator* b)
	{
		return (_timefile_t*)(*(int*)((nint)b + 8));
	}

	internal static unsafe _time_record* DereferenceIterator(std.TimeRecordVectorConstIterator* b)
	{
		return (_time_record*)(*(int*)((nint)b + 8));
	}

	// Increment of a 24-byte vector iterator.
	internal static unsafe void IncrementIterator(std.TimeRecordVectorConstIterator* b)
	{
		*(int*)((nint)b + 8) = *(int*)((nint)b + 8) + 24;
	}

	// Equality: the same node or element.
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsEqual(std.StringMapConstIterator* b, std.StringMapConstIterator* _Right)
	{
		return *(int*)((nint)b + 8) == *(int*)((nint)_Right + 8);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsEqual(std.PlayBackMediaListConstIterator* b, std.PlayBackMediaListConstIterator* _Right)
	{
		return *(int*)((nint)b + 8) == *(int*)((nint)_Right + 8);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsEqual(std.uu* b, std.uu* _Right)
	{
		return *(int*)((nint)b + 8) == *(int*)((nint)_Right + 8);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsEqual(std.StringPairMapConstIterator* b, std.StringPairMapConstIterator* _Right)
	{
		return *(int*)((nint)b + 8) == *(int*)((nint)_Right + 8);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsEqual(std.CamDataRemListConstIterator* b, std.CamDataRemListConstIterator* _Right)
	{
		return *(int*)((nint)b + 8) == *(int*)((nint)_Right + 8);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsEqual(std.UserEventListConstIterator* b, std.UserEventListConstIterator* _Right)
	{
		return *(int*)((nint)b + 8) == *(int*)((nint)_Right + 8);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsEqual(std.BookmarkListConstIterator* b, std.BookmarkListConstIterator* _Right)
	{
		return *(int*)((nint)b + 8) == *(int*)((nint)_Right + 8);
	}

	// Compatibility checks that run before two vector iterators are compared.
	internal static unsafe void CheckCompatible(std.TimeFileVectorConstIterator* b, std.TimeFileVectorConstIterator* _Right)
	{
		CheckSameContainer(b, _Right);
	}

	internal static unsafe void CheckCompatible(std.ws* b, std.ws* _Right)
	{
		CheckSameContainer(b, _Right);
	}

	internal static unsafe void CheckCompatible(std.TimeRecordVectorConstIterator* b, std.TimeRecordVectorConstIterator* _Right)
	{
		CheckSameContainer(b, _Right);
	}

	// Element construction in place: a plain copy of the element's bytes.
	internal static unsafe void ConstructValue(std.PlayFileAllocator* _Alval, int _Pdest, int _Src)
	{
		if (_Pdest != 0)
		{
			Buffer.MemoryCopy((void*)_Src, (void*)_Pdest, 168, 168);
		}
	}

	internal static unsafe void ConstructValue(std.PlayFileAllocator* _Alval, int _Pdest, _playfile_t* _Src)
	{
		ConstructValue(_Alval, _Pdest, (int)_Src);
	}

	internal static unsafe void ConstructValue(std.TimeFileAllocator* _Alval, int _Pdest, int _Src)
	{
		if (_Pdest != 0)
		{
			Buffer.MemoryCopy((void*)_Src, (void*)_Pdest, 192, 192);
		}
	}

	internal static unsafe void ConstructValue(std.TimeFileAllocator* _Alval, int _Pdest, _timefile_t* _Src)
	{
		ConstructValue(_Alval, _Pdest, (int)_Src);
	}

	internal static unsafe void ConstructValue(std.TimeRecordAllocator* _Alval, int _Pdest, int _Src)
	{
		if (_Pdest != 0)
		{
			Buffer.MemoryCopy((void*)_Src, (void*)_Pdest, 24, 24);
		}
	}

	internal static unsafe void ConstructValue(std.TimeRecordAllocator* _Alval, int _Pdest, _time_record* _Src)
	{
		ConstructValue(_Alval, _Pdest, (int)_Src);
	}

	internal static unsafe void ConstructValue(std.TimeRecordAllocator* _Alval, _time_record* _Pdest, _time_record* _Src)
	{
		ConstructValue(_Alval, (int)_Pdest, (int)_Src);
	}

	// push_back's room check: when fewer than _Count free slots remain, the storage moves to a block
	// of the grown capacity, the elements are copied over, the old block is freed and all iterators
	// are orphaned.
	internal static unsafe void Reserve(std.PlayFileVector* b, uint _Count)
	{
		int first = *(int*)((nint)b + 4);
		uint size = GetSize(b);
		uint capacity = (uint)((*(int*)((nint)b + 12) - first) / 168);
		// This size + _Count sum is unchecked too, as in the report vector's Reserve, where MSVC's
		// _Reserve throws length_error past max_size. The same holds for the TimeFile and
		// TimeRecord vectors below.
		if (capacity < size + _Count)
		{
			uint newCapacity = GrowTo(b, size + _Count);
			int ptr = (int)Allocate((std.PlayFileAllocator*)((nint)b + 16), newCapacity);
			for (uint i = 0; i < size; i++)
			{
				ConstructValue((std.PlayFileAllocator*)((nint)b + 16), ptr + (int)(i * 168), first + (int)(i * 168));
			}
			if (first != 0)
			{
				Deallocate((std.PlayFileAllocator*)((nint)b + 16), (_playfile_t*)first, capacity);
			}
			OrphanAllIterators((std._Container_base12*)b);
			*(int*)((nint)b + 12) = ptr + (int)(newCapacity * 168);
			*(int*)((nint)b + 8) = ptr + (int)(size * 168);
			*(int*)((nint)b + 4) = ptr;
		}
	}

	internal static unsafe void Reserve(std.TimeFileVector* b, uint _Count)
	{
		int first = *(int*)((nint)b + 4);
		uint size = GetSize(b);
		uint capacity = GetCapacity(b);
		if (capacity < size + _Count)
		{
			uint newCapacity = GrowTo(b, size + _Count);
			int ptr = (int)Allocate((std.TimeFileAllocator*)((nint)b + 16), newCapacity);
			for (uint i = 0; i < size; i++)
			{
				ConstructValue((std.TimeFileAllocator*)((nint)b + 16), ptr + (int)(i * 192), first + (int)(i * 192));
			}
			if (first != 0)
			{
				DestroyRange(b, (_timefile_t*)first, (_timefile_t*)(*(int*)((nint)b + 8)));
				Deallocate((std.TimeFileAllocator*)((nint)b + 16), (_timefile_t*)first, capacity);
			}
			OrphanAllIterators((std._Container_base12*)b);
			*(int*)((nint)b + 12) = ptr + (int)(newCapacity * 192);
			*(int*)((nint)b + 8) = ptr + (int)(size * 192);
			*(int*)((nint)b + 4) = ptr;
		}
	}

	internal static unsafe void Reserve(std.TimeRecordVector* b, uint _Count)
	{
		int first = *(int*)((nint)b + 4);
		uint size = (uint)((*(int*)((nint)b + 8) - first) / 24);
		uint capacity = GetCapacity(b);
		if (capacity < size + _Count)
		{
			uint newCapacity = GrowTo(b, size + _Count);
			int ptr = (int)Allocate((std.TimeRecordAllocator*)((nint)b + 16), newCapacity);
			for (uint i = 0; i < size; i++)
			{
				ConstructValue((std.TimeRecordAllocator*)((nint)b + 16), ptr + (int)(i * 24), first + (int)(i * 24));
			}
			if (first != 0)
			{
				DestroyRange(b, (_time_record*)first, (_time_record*)(*(int*)((nint)b + 8)));
				Deallocate((std.TimeRecordAllocator*)((nint)b + 16), (_time_record*)first, capacity);
			}
			OrphanAllIterators((std._Container_base12*)b);
			*(int*)((nint)b + 12) = ptr + (int)(newCapacity * 24);
			*(int*)((nint)b + 8) = ptr + (int)(size * 24);
			*(int*)((nint)b + 4) = ptr;
		}
	}

	// push_back's iterator invalidation for the slots it is about to fill.
	internal static unsafe void OrphanRange(std.PlayFileVector* b, uint _First, uint _Last)
	{
		OrphanIteratorRange(b, _First, _Last);
	}

	internal static unsafe void OrphanRange(std.TimeFileVector* b, uint _First, uint _Last)
	{
		OrphanIteratorRange(b, _First, _Last);
	}

	internal static unsafe void OrphanRange(std.TimeRecordVector* b, uint _First, uint _Last)
	{
		OrphanIteratorRange(b, _First, _Last);
	}

	// Allocation of _Count elements or nodes (node = links + value, rounded to 4 bytes).
	internal static unsafe std.TimeRecordListNod._Node* AllocateTimeRecordListNodes(uint _Count, uint _Unnamed)
	{
		return (std.TimeRecordListNod._Node*)@new(checked(_Count * 32u));
	}

	internal static unsafe std.MetadataHeaderListNod._Node* AllocateMetadataHeaderListNodes(uint _Count, uint _Unnamed)
	{
		return (std.MetadataHeaderListNod._Node*)@new(checked(_Count * 12u));
	}

	internal static unsafe std.IntListNod._Node* AllocateIntListNodes(uint _Count, uint _Unnamed)
	{
		return (std.IntListNod._Node*)@new(checked(_Count * 12u));
	}

	internal static unsafe std.ThumbnailListNod._Node* AllocateThumbnailListNodes(uint _Count, uint _Unnamed)
	{
		return (std.ThumbnailListNod._Node*)@new(checked(_Count * 12u));
	}

	internal static unsafe std.CamDataRemListNod._Node* AllocateCamDataRemListNodes(uint _Count, uint _Unnamed)
	{
		return (std.CamDataRemListNod._Node*)@new(checked(_Count * 12u));
	}

	internal static unsafe std.BookmarkListNod._Node* AllocateBookmarkListNodes(uint _Count, uint _Unnamed)
	{
		return (std.BookmarkListNod._Node*)@new(checked(_Count * 12u));
	}

	internal static unsafe std.TimeRecReqListNod._Node* AllocateTimeRecReqListNodes(uint _Count, uint _Unnamed)
	{
		return (std.TimeRecReqListNod._Node*)@new(checked(_Count * 12u));
	}

	internal static unsafe _playfile_t* AllocatePlayFiles(uint _Count, uint _Unnamed)
	{
		return (_playfile_t*)@new(checked(_Count * 168u));
	}

	internal static unsafe _time_record* AllocateTimeRecords(uint _Count, uint _Unnamed)
	{
		return (_time_record*)@new(checked(_Count * 24u));
	}

	internal static unsafe std.PlainMapNod._Node* AllocatePlainMapNodes(uint _Count, uint _Unnamed)
	{
		return (std.PlainMapNod._Node*)@new(checked(_Count * 24u));
	}

	internal static unsafe std.StringSetNod._Node* AllocateStringSetNodes(uint _Count, uint _Unnamed)
	{
		return (std.StringSetNod._Node*)@new(checked(_Count * 20u));
	}

	internal static unsafe std.StringMapNod._Node* AllocateStringMapNodes(uint _Count, uint _Unnamed)
	{
		return (std.StringMapNod._Node*)@new(checked(_Count * 40u));
	}

	internal static unsafe _timefile_t* AllocateTimeFiles(uint _Count, uint _Unnamed)
	{
		return (_timefile_t*)@new(checked(_Count * 192u));
	}

	internal static unsafe std.StringPairMapNod._Node* AllocateStringPairMapNodes(uint _Count, uint _Unnamed)
	{
		return (std.StringPairMapNod._Node*)@new(checked(_Count * 24u));
	}

	internal static unsafe uint* AllocateUInts(uint _Count, uint _Unnamed)
	{
		return (uint*)@new(checked(_Count * 4u));
	}

	internal static unsafe std.PlainSetNod._Node* AllocatePlainSetNodes(uint _Count, uint _Unnamed)
	{
		return (std.PlainSetNod._Node*)@new(checked(_Count * 20u));
	}

	// Tree values keyed by a CString at offset 0 (the map pairs vg/vj destroy the same way):
	// destroying one releases the key's characters; the rest of the value holds no resources.
	internal static unsafe void DestroyValue(std.StringMapValueAllocator* _Alval, std.StringMapValue* _Pdest)
	{
		CStringDestruct((ATL.CString*)_Pdest);
	}

	internal static unsafe void DestroyValue(std.StringPairMapValueAllocator* _Alval, std.StringPairMapValue* _Pdest)
	{
		CStringDestruct((ATL.CString*)_Pdest);
	}

	static unsafe void EraseStringSet(int node)
	{
		while (*(sbyte*)(node + 17) == 0)
		{
			EraseStringSet(*(int*)(node + 8));
			int next = *(int*)node;
			CStringDestruct((ATL.CString*)(node + 12));
			delete((void*)node);
			node = next;
		}
	}

	// Copies the subtree of _Rootnode (set<CString> nodes as in TidyTree) below _Wherenode; nil links
	// become the destination head.
	static unsafe int CopySetNodes(int head, int _Rootnode, int _Wherenode)
	{
		if (*(sbyte*)(_Rootnode + 17) != 0)
		{
			return head;
		}
		int node = (int)AllocateStringSetNodes(1u, 0);
		*(int*)node = head;
		*(int*)(node + 4) = _Wherenode;
		*(int*)(node + 8) = head;
		// MSVC's tree copy catches a throw from building a node, erases the nodes copied so far
		// and rethrows. Here a throw from CStringConstruct leaves the partial copy linked under
		// the head.
		CStringConstruct((ATL.CString*)(node + 12), (ATL.CString*)(_Rootnode + 12));
		*(sbyte*)(node + 16) = *(sbyte*)(_Rootnode + 16);
		*(sbyte*)(node + 17) = 0;
		*(int*)node = CopySetNodes(head, *(int*)_Rootnode, node);
		*(int*)(node + 8) = CopySetNodes(head, *(int*)(_Rootnode + 8), node);
		return node;
	}

	// Fills the empty tree b {proxy, comparator, head 8, size 12} with a copy of _Right's nodes and
	// fixes the head links: parent = root, left = leftmost, right = rightmost.
	static unsafe void CopySetTree(std.StringSetTree* b, std.StringSetTree* _Right)
	{
		int head = *(int*)((nint)b + 8);
		int root = CopySetNodes(head, *(int*)(*(int*)((nint)_Right + 8) + 4), head);
		*(int*)(head + 4) = root;
		*(int*)((nint)b + 12) = *(int*)((nint)_Right + 12);
		int lmost = head;
		int rmost = head;
		if (root != head)
		{
			for (lmost = root; *(sbyte*)(*(int*)lmost + 17) == 0; lmost = *(int*)lmost)
			{
			}
			for (rmost = root; *(sbyte*)(*(int*)(rmost + 8) + 17) == 0; rmost = *(int*)(rmost + 8))
			{
			}
		}
		*(int*)head = lmost;
		*(int*)(head + 8) = rmost;
	}

	// Tree assignment (set::operator= calls it): drop b's nodes, then copy _Right's.
	internal static unsafe void Assign(std.StringSetTree* b, std.StringSetTree* _Right)
	{
		if (b != _Right)
		{
			int head = *(int*)((nint)b + 8);
			OrphanAllIterators((std._Container_base12*)b);
			EraseStringSet(*(int*)(head + 4));
			*(int*)(head + 4) = head;
			*(int*)head = head;
			*(int*)(head + 8) = head;
			*(int*)((nint)b + 12) = 0;
			CopySetTree(b, _Right);
		}
	}

	// Tree copy constructor: own proxy and comparator, a fresh head node (black, nil), then the copy.
	internal static unsafe void ConstructCopy(std.StringSetTree* b, std.StringSetTree* _Right)
	{
		ConstructContainerBase((std._Container_base12*)b);
		*(sbyte*)((nint)b + 4) = *(sbyte*)((nint)_Right + 4);
		int head = (int)AllocateStringSetNodes(1u, 0);
		*(int*)head = head;
		*(int*)(head + 4) = head;
		*(int*)(head + 8) = head;
		*(sbyte*)(head + 16) = 1;
		*(sbyte*)(head + 17) = 1;
		*(int*)((nint)b + 8) = head;
		*(int*)((nint)b + 12) = 0;
		CopySetTree(b, _Right);
	}

	// The filebuf's one-character putback: the get area (first +4, next +8, end +12, as
	// StreambufEback/StreambufGptr read it) becomes the wide-character slot at offset 72 alone.
	internal static unsafe void SetPutbackArea(std.WFilebuf* b)
	{
		// MSVC's _Set_back first saves the old get-area first and end pointers, unless the get
		// area is already the putback slot, so that a later reset can restore them. This stub
		// overwrites the get area without saving it.
		int slot = (int)((nint)b + 72);
		*(int*)((nint)b + 4) = slot;
		*(int*)((nint)b + 8) = slot;
		*(int*)((nint)b + 12) = slot + 2;
	}
}
