using System;
using std;

internal partial class Module1
{
	internal static IntPtr PreviousExceptionFilter;

	// Process ids taken by each part's debug-log initialiser.
	internal static int DebugPidD;
	internal static int DebugPidE;
	internal static int DebugPidF;
	internal static int RecorderProcessId;
	internal static int MetadataProcessId;
	internal static int DebugPidG;
	internal static int ProcessId;
	internal static int DebugPid;
	internal static int DebugPidB;
	internal static int DebugPidC;

	// Size inputs (nothing in the module sets them) and the values derived from them.
	internal static int auw;
	internal static int auy;
	internal static int auz;
	internal static int avb;
	internal static int avc;
	internal static int ayt;
	internal static int ayv;
	internal static int ayw;
	internal static int ayy;
	internal static int ayz;
	internal static int bcg;
	internal static int bci;
	internal static int bcj;
	internal static int bcl;
	internal static int bcm;
	internal static int bgt;
	internal static int bgv;
	internal static int bgw;
	internal static int bgy;
	internal static int bgz;
	internal static int bjf;
	internal static int bjh;
	internal static int bji;
	internal static int bjk;
	internal static int bjl;
	// Not a size: the filebuf's initial conversion state, which SetBuffer stores.
	internal static int _Stinit;
	internal static int cgz;
	internal static int chb;
	internal static int chc;
	internal static int che;
	internal static int chf;
	internal static int ckh;
	internal static int ckj;
	internal static int ckk;
	internal static int ckm;
	internal static int ckn;
	internal static int cme;
	internal static int cmg;
	internal static int cmh;
	internal static int cmj;
	internal static int cmk;

	internal static int g_bForensicSearchThread;
	internal static int g_bForensicSearchThreadEg;
	internal static unsafe void* g_hForensicSearchThread;
	internal static unsafe void* g_hForensicSearchThreadEg;
	internal static uint g_dwCurrentTrackID;
	internal static uint g_dwMBReadIOBandwidth;
	internal static uint g_dwPBReadIOBandwidth;
	internal static uint g_dwMaxChannelAlloc;
	internal static long g_i64MaxPreRec;

	// Static objects with destructors run at exit. Each lives in a native block built here the way
	// its constructor leaves it; its destructor tears it down, frees the block and clears the field.
	// std::list<_fileinfo_ex_t> (DestroyGlobalFileInfoList)
	internal static unsafe FileInfoList* g_lstFileInfo = (FileInfoList*)ListConstruct((uint)(8 + sizeof(_fileinfo_ex_t)));
	// the metadata factory (DestroyGlobalMetadataFactory)
	internal static unsafe CMetadataFactory* g_pMetadataFactory = InitMetadataFactory((CMetadataFactory*)StaticConstruct(8u));
	// std::vector<EVG_REPORT_T> {proxy, first, last, end, allocator} (DestroyGlobalEvgReports)
	internal static unsafe EvgReportVector* g_vecEvgReport = (EvgReportVector*)StaticConstruct(20u);
	// std::list<CPlayBackMedia*> (DestroyGlobalPlayBackMediaList)
	internal static unsafe _Container_base12* g_lstPlayBackMedia = (_Container_base12*)ListConstruct(12u);
	// std::map<CString, std::list<LIST_NME_FILE_INFO>>, the folder file lists
	// (DestroyGlobalNmeFileListMap)
	internal static unsafe NmeFileListMap* g_mapNmeFileList = (NmeFileListMap*)TreeConstruct(36u, 0);
	// std::map<__int64, std::list<CString>> (DestroyGlobalStrListMap)
	internal static unsafe StrListMap* g_mapStrList = (StrListMap*)TreeConstruct(48u, 40);

	internal static unsafe void* StaticConstruct(uint size)
	{
		byte* p = (byte*)@new(size);
		for (uint i = 0; i < size; i++)
		{
			p[i] = 0;
		}
		return p;
	}

	// An empty list: {proxy, head, size} with the head node linked to itself.
	internal static unsafe void* ListConstruct(uint nodeSize)
	{
		void* b = StaticConstruct(16u);
		int head = (int)StaticConstruct(nodeSize);
		*(int*)head = head;
		*(int*)(head + 4) = head;
		*(int*)((nint)b + 4) = head;
		return b;
	}

	// An empty tree: head at +8, size at +12; the head's left, parent and right name itself, and
	// where the node has colour/nil bytes (nFlags) the head is black and nil.
	internal static unsafe void* TreeConstruct(uint nodeSize, int nFlags)
	{
		void* b = StaticConstruct(20u);
		int head = (int)StaticConstruct(nodeSize);
		*(int*)head = head;
		*(int*)(head + 4) = head;
		*(int*)(head + 8) = head;
		if (nFlags != 0)
		{
			*(sbyte*)(head + nFlags) = 1;
			*(sbyte*)(head + nFlags + 1) = 1;
		}
		*(int*)((nint)b + 8) = head;
		return b;
	}

	// The list's nodes go through its clear, then the head.
	internal static unsafe void DestroyGlobalFileInfoList()
	{
		FileInfoList* b = g_lstFileInfo;
		if (b != null)
		{
			ClearFileInfoList(b);
			delete(*(int*)((nint)b + 4));
			delete(b);
			g_lstFileInfo = null;
		}
	}

	internal static unsafe void DestroyGlobalMetadataFactory()
	{
		CMetadataFactory* b = g_pMetadataFactory;
		if (b != null)
		{
			delete(b);
			g_pMetadataFactory = null;
		}
	}

	internal static unsafe void DestroyGlobalEvgReports()
	{
		EvgReportVector* b = g_vecEvgReport;
		if (b != null)
		{
			ReportVectorTidy(b);
			delete(b);
			g_vecEvgReport = null;
		}
	}

	// The values are plain pointers: the list's plain-data clear frees the nodes, then the head goes.
	internal static unsafe void DestroyGlobalPlayBackMediaList()
	{
		_Container_base12* b = g_lstPlayBackMedia;
		if (b != null)
		{
			Clear((NmeFileInfoList*)b);
			delete(*(int*)((nint)b + 4));
			delete(b);
			g_lstPlayBackMedia = null;
		}
	}

	// DestroyTree destroys every pair and frees the head.
	internal static unsafe void DestroyGlobalNmeFileListMap()
	{
		NmeFileListMap* b = g_mapNmeFileList;
		if (b != null)
		{
			DestroyTree(b);
			delete(b);
			g_mapNmeFileList = null;
		}
	}

	// The holder of the one file-list manager: DestroyManagerHolder destroys and frees the manager,
	// then the holder is left empty.
	internal static unsafe void DestroyGlobalFileListManager()
	{
		fixed (FileListManagerPtr* b = &g_apFileListManager)
		{
			DestroyManagerHolder(b);
			*(int*)b = 0;
		}
	}

	internal static unsafe void DestroyGlobalStrListMap()
	{
		StrListMap* b = g_mapStrList;
		if (b != null)
		{
			EraseGlobalStrListMap(*GetRoot(b));
			delete(*(int*)((nint)b + 8));
			delete(b);
			g_mapStrList = null;
		}
	}

	// Right subtree first, then down the left: each pair's list is destroyed and its node freed.
	internal static unsafe void EraseGlobalStrListMap(StrListMapNod._Node* node)
	{
		while (*GetNodeIsNil(node) == 0)
		{
			EraseGlobalStrListMap(*GetRightNode(node));
			StrListMapNod._Node* left = *GetLeftNode(node);
			DestroyPairValue(GetNodeValue(node));
			delete(node);
			node = left;
		}
	}
}
