/*
 * Maps each numbered accessor to a UTF-8 string held in one shared byte array, decoding the string
 * on its first request and keeping the result for later calls. Each accessor passes its own index
 * plus a fixed byte offset and byte length to Decode. Decode turns that slice of Data into a
 * string and writes it into the matching slot of Cache. Later calls find the slot non-null and
 * return it without reading Data again. Both static arrays must be assigned before the first
 * accessor runs: Cache needs at least 345 slots and Data at least 6170 bytes. The slices sit back
 * to back, so each offset is the previous offset plus the previous length.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace FinaInvoice.Text
{
	[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
	internal partial class StringTable
	{
		/// <summary>
		/// Holds the encoded text of every entry as one contiguous run of UTF-8 bytes, which Decode
		/// reads by offset and length and never writes. The farthest end point used is 6147 + 23 =
		/// 6170, from String344. A shorter array makes that accessor, and any other whose slice
		/// runs past the end, throw from GetString.
		/// </summary>
		internal static byte[] Data;

		/// <summary>
		/// Has one slot per accessor, indexed by the accessor's number, where null means the entry
		/// has not been decoded yet. Accessors only read it through ??, and Decode is the only
		/// writer, so a filled slot is returned on every later call. Index 344 is the highest used,
		/// so the array needs a length of at least 345. If the array itself is null, every accessor
		/// throws before Decode is reached.
		/// </summary>
		internal static string[] Cache;

		/// <summary>
		/// Shows the pattern every accessor follows: the index on the left of ?? and the first
		/// argument to Decode must be the same number. If they differ, the text lands in a slot
		/// this accessor never checks, so it decodes again on every call and another accessor may
		/// return this text. String0 starts the table at byte 0 and covers bytes 0 through 40.
		/// </summary>
		public static string String0() => (Cache[0] ?? Decode(0, 0, 41));

		/// <summary>
		/// Starts where String0 ended, at 0 + 41 = 41, and covers bytes 41 through 101. The next
		/// entry then begins at 41 + 61 = 102, and the same chaining runs down the whole table.
		/// </summary>
		public static string String1() => (Cache[1] ?? Decode(1, 41, 61));

		/// <summary>
		/// Covers bytes 102 through 159, and 102 + 58 = 160 is where String3 picks up.
		/// </summary>
		public static string String2() => (Cache[2] ?? Decode(2, 102, 58));

		public static string String3() => (Cache[3] ?? Decode(3, 160, 81));

		public static string String4() => (Cache[4] ?? Decode(4, 241, 82));

		public static string String5() => (Cache[5] ?? Decode(5, 323, 85));

		public static string String6() => (Cache[6] ?? Decode(6, 408, 18));

		public static string String7() => (Cache[7] ?? Decode(7, 426, 29));

		public static string String8() => (Cache[8] ?? Decode(8, 455, 30));

		public static string String9() => (Cache[9] ?? Decode(9, 485, 31));

		public static string String10() => (Cache[10] ?? Decode(10, 516, 27));

		public static string String11() => (Cache[11] ?? Decode(11, 543, 24));

		public static string String12() => (Cache[12] ?? Decode(12, 567, 22));

		public static string String13() => (Cache[13] ?? Decode(13, 589, 15));

		/// <summary>
		/// Lengths count bytes, not characters. These 6 bytes, 604 through 609, give six characters
		/// only if each byte is a complete single-byte UTF-8 sequence; multi-byte characters
		/// produce a shorter string.
		/// </summary>
		public static string String14() => (Cache[14] ?? Decode(14, 604, 6));

		public static string String15() => (Cache[15] ?? Decode(15, 610, 45));

		public static string String16() => (Cache[16] ?? Decode(16, 655, 14));

		public static string String17() => (Cache[17] ?? Decode(17, 669, 15));

		public static string String18() => (Cache[18] ?? Decode(18, 684, 17));

		public static string String19() => (Cache[19] ?? Decode(19, 701, 6));

		public static string String20() => (Cache[20] ?? Decode(20, 707, 6));

		public static string String21() => (Cache[21] ?? Decode(21, 713, 36));

		public static string String22() => (Cache[22] ?? Decode(22, 749, 6));

		public static string String23() => (Cache[23] ?? Decode(23, 755, 6));

		public static string String24() => (Cache[24] ?? Decode(24, 761, 12));

		public static string String25() => (Cache[25] ?? Decode(25, 773, 6));

		public static string String26() => (Cache[26] ?? Decode(26, 779, 10));

		public static string String27() => (Cache[27] ?? Decode(27, 789, 6));

		public static string String28() => (Cache[28] ?? Decode(28, 795, 7));

		public static string String29() => (Cache[29] ?? Decode(29, 802, 8));

		public static string String30() => (Cache[30] ?? Decode(30, 810, 4));

		public static string String31() => (Cache[31] ?? Decode(31, 814, 5));

		public static string String32() => (Cache[32] ?? Decode(32, 819, 11));

		public static string String33() => (Cache[33] ?? Decode(33, 830, 43));

		public static string String34() => (Cache[34] ?? Decode(34, 873, 40));

		public static string String35() => (Cache[35] ?? Decode(35, 913, 13));

		public static string String36() => (Cache[36] ?? Decode(36, 926, 42));

		public static string String37() => (Cache[37] ?? Decode(37, 968, 42));

		public static string String38() => (Cache[38] ?? Decode(38, 1010, 18));

		public static string String39() => (Cache[39] ?? Decode(39, 1028, 13));

		public static string String40() => (Cache[40] ?? Decode(40, 1041, 5));

		/// <summary>
		/// Covers 51 bytes from 1046 through 1096, so String42 starts at 1046 + 51 = 1097.
		/// </summary>
		public static string String41() => (Cache[41] ?? Decode(41, 1046, 51));

		public static string String42() => (Cache[42] ?? Decode(42, 1097, 8));

		public static string String43() => (Cache[43] ?? Decode(43, 1105, 4));

		public static string String44() => (Cache[44] ?? Decode(44, 1109, 31));

		public static string String45() => (Cache[45] ?? Decode(45, 1140, 5));

		public static string String46() => (Cache[46] ?? Decode(46, 1145, 12));

		public static string String47() => (Cache[47] ?? Decode(47, 1157, 3));

		public static string String48() => (Cache[48] ?? Decode(48, 1160, 5));

		/// <summary>
		/// A two-byte slice at 1165 and 1166. It may decode to one character or two, depending on
		/// how the bytes form UTF-8 sequences.
		/// </summary>
		public static string String49() => (Cache[49] ?? Decode(49, 1165, 2));

		public static string String50() => (Cache[50] ?? Decode(50, 1167, 46));

		public static string String51() => (Cache[51] ?? Decode(51, 1213, 7));

		public static string String52() => (Cache[52] ?? Decode(52, 1220, 2));

		public static string String53() => (Cache[53] ?? Decode(53, 1222, 3));

		public static string String54() => (Cache[54] ?? Decode(54, 1225, 6));

		public static string String55() => (Cache[55] ?? Decode(55, 1231, 8));

		public static string String56() => (Cache[56] ?? Decode(56, 1239, 4));

		public static string String57() => (Cache[57] ?? Decode(57, 1243, 19));

		public static string String58() => (Cache[58] ?? Decode(58, 1262, 12));

		/// <summary>
		/// Covers 94 bytes, 1274 through 1367, which is one of the longer slices; String60 begins
		/// at 1274 + 94 = 1368.
		/// </summary>
		public static string String59() => (Cache[59] ?? Decode(59, 1274, 94));

		public static string String60() => (Cache[60] ?? Decode(60, 1368, 9));

		public static string String61() => (Cache[61] ?? Decode(61, 1377, 85));

		/// <summary>
		/// Covers two bytes, 1462 and 1463, after String61's 85 bytes ended at 1377 + 85 = 1462.
		/// </summary>
		public static string String62() => (Cache[62] ?? Decode(62, 1462, 2));

		public static string String63() => (Cache[63] ?? Decode(63, 1464, 22));

		public static string String64() => (Cache[64] ?? Decode(64, 1486, 9));

		public static string String65() => (Cache[65] ?? Decode(65, 1495, 3));

		public static string String66() => (Cache[66] ?? Decode(66, 1498, 12));

		public static string String67() => (Cache[67] ?? Decode(67, 1510, 7));

		public static string String68() => (Cache[68] ?? Decode(68, 1517, 24));

		public static string String69() => (Cache[69] ?? Decode(69, 1541, 7));

		public static string String70() => (Cache[70] ?? Decode(70, 1548, 7));

		public static string String71() => (Cache[71] ?? Decode(71, 1555, 28));

		public static string String72() => (Cache[72] ?? Decode(72, 1583, 14));

		public static string String73() => (Cache[73] ?? Decode(73, 1597, 9));

		public static string String74() => (Cache[74] ?? Decode(74, 1606, 10));

		public static string String75() => (Cache[75] ?? Decode(75, 1616, 5));

		public static string String76() => (Cache[76] ?? Decode(76, 1621, 11));

		public static string String77() => (Cache[77] ?? Decode(77, 1632, 4));

		public static string String78() => (Cache[78] ?? Decode(78, 1636, 4));

		public static string String79() => (Cache[79] ?? Decode(79, 1640, 22));

		public static string String80() => (Cache[80] ?? Decode(80, 1662, 6));

		public static string String81() => (Cache[81] ?? Decode(81, 1668, 9));

		public static string String82() => (Cache[82] ?? Decode(82, 1677, 4));

		public static string String83() => (Cache[83] ?? Decode(83, 1681, 10));

		public static string String84() => (Cache[84] ?? Decode(84, 1691, 2));

		public static string String85() => (Cache[85] ?? Decode(85, 1693, 18));

		public static string String86() => (Cache[86] ?? Decode(86, 1711, 17));

		public static string String87() => (Cache[87] ?? Decode(87, 1728, 16));

		public static string String88() => (Cache[88] ?? Decode(88, 1744, 21));

		public static string String89() => (Cache[89] ?? Decode(89, 1765, 3));

		public static string String90() => (Cache[90] ?? Decode(90, 1768, 5));

		public static string String91() => (Cache[91] ?? Decode(91, 1773, 4));

		public static string String92() => (Cache[92] ?? Decode(92, 1777, 8));

		public static string String93() => (Cache[93] ?? Decode(93, 1785, 9));

		public static string String94() => (Cache[94] ?? Decode(94, 1794, 5));

		public static string String95() => (Cache[95] ?? Decode(95, 1799, 20));

		public static string String96() => (Cache[96] ?? Decode(96, 1819, 13));

		public static string String97() => (Cache[97] ?? Decode(97, 1832, 10));

		public static string String98() => (Cache[98] ?? Decode(98, 1842, 3));

		/// <summary>
		/// Ends at 1845 + 6 = 1851, which is also where both of the next two entries start.
		/// </summary>
		public static string String99() => (Cache[99] ?? Decode(99, 1845, 6));

		/// <summary>
		/// A length of zero reads no bytes from Data. GetString still returns a non-null string, so
		/// the slot is filled after the first call and later calls are served from Cache like any
		/// other entry. It shares offset 1851 with String101 because it uses up nothing.
		/// </summary>
		public static string String100() => (Cache[100] ?? Decode(100, 1851, 0));

		/// <summary>
		/// Begins at 1851 because String100 used no bytes, and covers 1851 through 1857, leaving
		/// 1858 for String102.
		/// </summary>
		public static string String101() => (Cache[101] ?? Decode(101, 1851, 7));

		/// <summary>
		/// A one-byte entry at 1858. A single byte becomes one character only when it is a complete
		/// UTF-8 sequence on its own; otherwise Encoding.UTF8 replaces it with a replacement
		/// character rather than throwing.
		/// </summary>
		public static string String102() => (Cache[102] ?? Decode(102, 1858, 1));

		public static string String103() => (Cache[103] ?? Decode(103, 1859, 8));

		public static string String104() => (Cache[104] ?? Decode(104, 1867, 19));

		public static string String105() => (Cache[105] ?? Decode(105, 1886, 8));

		public static string String106() => (Cache[106] ?? Decode(106, 1894, 8));

		public static string String107() => (Cache[107] ?? Decode(107, 1902, 17));

		public static string String108() => (Cache[108] ?? Decode(108, 1919, 27));

		public static string String109() => (Cache[109] ?? Decode(109, 1946, 10));

		public static string String110() => (Cache[110] ?? Decode(110, 1956, 18));

		public static string String111() => (Cache[111] ?? Decode(111, 1974, 19));

		public static string String112() => (Cache[112] ?? Decode(112, 1993, 7));

		public static string String113() => (Cache[113] ?? Decode(113, 2000, 20));

		public static string String114() => (Cache[114] ?? Decode(114, 2020, 19));

		public static string String115() => (Cache[115] ?? Decode(115, 2039, 16));

		public static string String116() => (Cache[116] ?? Decode(116, 2055, 57));

		public static string String117() => (Cache[117] ?? Decode(117, 2112, 14));

		public static string String118() => (Cache[118] ?? Decode(118, 2126, 46));

		public static string String119() => (Cache[119] ?? Decode(119, 2172, 7));

		public static string String120() => (Cache[120] ?? Decode(120, 2179, 14));

		public static string String121() => (Cache[121] ?? Decode(121, 2193, 4));

		public static string String122() => (Cache[122] ?? Decode(122, 2197, 6));

		public static string String123() => (Cache[123] ?? Decode(123, 2203, 6));

		public static string String124() => (Cache[124] ?? Decode(124, 2209, 34));

		public static string String125() => (Cache[125] ?? Decode(125, 2243, 7));

		public static string String126() => (Cache[126] ?? Decode(126, 2250, 8));

		public static string String127() => (Cache[127] ?? Decode(127, 2258, 21));

		/// <summary>
		/// Covers 50 bytes, 2279 through 2328, and String129 follows at 2329.
		/// </summary>
		public static string String128() => (Cache[128] ?? Decode(128, 2279, 50));

		public static string String129() => (Cache[129] ?? Decode(129, 2329, 24));

		public static string String130() => (Cache[130] ?? Decode(130, 2353, 11));

		public static string String131() => (Cache[131] ?? Decode(131, 2364, 7));

		public static string String132() => (Cache[132] ?? Decode(132, 2371, 4));

		public static string String133() => (Cache[133] ?? Decode(133, 2375, 18));

		public static string String134() => (Cache[134] ?? Decode(134, 2393, 47));

		public static string String135() => (Cache[135] ?? Decode(135, 2440, 27));

		public static string String136() => (Cache[136] ?? Decode(136, 2467, 23));

		public static string String137() => (Cache[137] ?? Decode(137, 2490, 15));

		public static string String138() => (Cache[138] ?? Decode(138, 2505, 18));

		public static string String139() => (Cache[139] ?? Decode(139, 2523, 17));

		public static string String140() => (Cache[140] ?? Decode(140, 2540, 5));

		public static string String141() => (Cache[141] ?? Decode(141, 2545, 7));

		public static string String142() => (Cache[142] ?? Decode(142, 2552, 2));

		/// <summary>
		/// A one-byte slice at 2554 that sits between String142's two bytes (2552 and 2553) and
		/// String144 at 2555.
		/// </summary>
		public static string String143() => (Cache[143] ?? Decode(143, 2554, 1));

		public static string String144() => (Cache[144] ?? Decode(144, 2555, 7));

		public static string String145() => (Cache[145] ?? Decode(145, 2562, 4));

		public static string String146() => (Cache[146] ?? Decode(146, 2566, 40));

		public static string String147() => (Cache[147] ?? Decode(147, 2606, 11));

		public static string String148() => (Cache[148] ?? Decode(148, 2617, 31));

		public static string String149() => (Cache[149] ?? Decode(149, 2648, 4));

		public static string String150() => (Cache[150] ?? Decode(150, 2652, 12));

		public static string String151() => (Cache[151] ?? Decode(151, 2664, 8));

		public static string String152() => (Cache[152] ?? Decode(152, 2672, 35));

		public static string String153() => (Cache[153] ?? Decode(153, 2707, 15));

		public static string String154() => (Cache[154] ?? Decode(154, 2722, 10));

		public static string String155() => (Cache[155] ?? Decode(155, 2732, 9));

		public static string String156() => (Cache[156] ?? Decode(156, 2741, 8));

		public static string String157() => (Cache[157] ?? Decode(157, 2749, 8));

		public static string String158() => (Cache[158] ?? Decode(158, 2757, 4));

		public static string String159() => (Cache[159] ?? Decode(159, 2761, 13));

		public static string String160() => (Cache[160] ?? Decode(160, 2774, 46));

		public static string String161() => (Cache[161] ?? Decode(161, 2820, 12));

		public static string String162() => (Cache[162] ?? Decode(162, 2832, 4));

		/// <summary>
		/// Covers 53 bytes, 2836 through 2888, and is directly followed by String164's 61 bytes,
		/// which end at 2889 + 61 = 2950.
		/// </summary>
		public static string String163() => (Cache[163] ?? Decode(163, 2836, 53));

		public static string String164() => (Cache[164] ?? Decode(164, 2889, 61));

		public static string String165() => (Cache[165] ?? Decode(165, 2950, 18));

		public static string String166() => (Cache[166] ?? Decode(166, 2968, 36));

		public static string String167() => (Cache[167] ?? Decode(167, 3004, 15));

		public static string String168() => (Cache[168] ?? Decode(168, 3019, 7));

		public static string String169() => (Cache[169] ?? Decode(169, 3026, 9));

		public static string String170() => (Cache[170] ?? Decode(170, 3035, 8));

		public static string String171() => (Cache[171] ?? Decode(171, 3043, 10));

		public static string String172() => (Cache[172] ?? Decode(172, 3053, 11));

		public static string String173() => (Cache[173] ?? Decode(173, 3064, 51));

		public static string String174() => (Cache[174] ?? Decode(174, 3115, 31));

		public static string String175() => (Cache[175] ?? Decode(175, 3146, 28));

		public static string String176() => (Cache[176] ?? Decode(176, 3174, 4));

		public static string String177() => (Cache[177] ?? Decode(177, 3178, 22));

		public static string String178() => (Cache[178] ?? Decode(178, 3200, 24));

		public static string String179() => (Cache[179] ?? Decode(179, 3224, 9));

		public static string String180() => (Cache[180] ?? Decode(180, 3233, 12));

		public static string String181() => (Cache[181] ?? Decode(181, 3245, 25));

		/// <summary>
		/// A single byte at 3270, after String181's 25 bytes ended at 3245 + 25 = 3270; String183
		/// starts at 3271.
		/// </summary>
		public static string String182() => (Cache[182] ?? Decode(182, 3270, 1));

		/// <summary>
		/// Covers 61 bytes, 3271 through 3331, so String184 starts at 3332.
		/// </summary>
		public static string String183() => (Cache[183] ?? Decode(183, 3271, 61));

		public static string String184() => (Cache[184] ?? Decode(184, 3332, 17));

		public static string String185() => (Cache[185] ?? Decode(185, 3349, 32));

		public static string String186() => (Cache[186] ?? Decode(186, 3381, 6));

		public static string String187() => (Cache[187] ?? Decode(187, 3387, 20));

		public static string String188() => (Cache[188] ?? Decode(188, 3407, 7));

		public static string String189() => (Cache[189] ?? Decode(189, 3414, 37));

		public static string String190() => (Cache[190] ?? Decode(190, 3451, 14));

		public static string String191() => (Cache[191] ?? Decode(191, 3465, 13));

		public static string String192() => (Cache[192] ?? Decode(192, 3478, 36));

		public static string String193() => (Cache[193] ?? Decode(193, 3514, 19));

		public static string String194() => (Cache[194] ?? Decode(194, 3533, 7));

		public static string String195() => (Cache[195] ?? Decode(195, 3540, 20));

		public static string String196() => (Cache[196] ?? Decode(196, 3560, 56));

		public static string String197() => (Cache[197] ?? Decode(197, 3616, 52));

		public static string String198() => (Cache[198] ?? Decode(198, 3668, 33));

		public static string String199() => (Cache[199] ?? Decode(199, 3701, 3));

		public static string String200() => (Cache[200] ?? Decode(200, 3704, 24));

		/// <summary>
		/// Covers 62 bytes, 3728 through 3789, immediately before the longest slice in the table.
		/// </summary>
		public static string String201() => (Cache[201] ?? Decode(201, 3728, 62));

		/// <summary>
		/// The longest slice in the table, 107 bytes from 3790 through 3896. It still takes a
		/// single GetString call, and String203 resumes at 3790 + 107 = 3897.
		/// </summary>
		public static string String202() => (Cache[202] ?? Decode(202, 3790, 107));

		public static string String203() => (Cache[203] ?? Decode(203, 3897, 13));

		public static string String204() => (Cache[204] ?? Decode(204, 3910, 36));

		public static string String205() => (Cache[205] ?? Decode(205, 3946, 6));

		public static string String206() => (Cache[206] ?? Decode(206, 3952, 4));

		public static string String207() => (Cache[207] ?? Decode(207, 3956, 14));

		public static string String208() => (Cache[208] ?? Decode(208, 3970, 7));

		public static string String209() => (Cache[209] ?? Decode(209, 3977, 13));

		public static string String210() => (Cache[210] ?? Decode(210, 3990, 11));

		public static string String211() => (Cache[211] ?? Decode(211, 4001, 32));

		public static string String212() => (Cache[212] ?? Decode(212, 4033, 53));

		public static string String213() => (Cache[213] ?? Decode(213, 4086, 33));

		public static string String214() => (Cache[214] ?? Decode(214, 4119, 24));

		public static string String215() => (Cache[215] ?? Decode(215, 4143, 14));

		public static string String216() => (Cache[216] ?? Decode(216, 4157, 10));

		public static string String217() => (Cache[217] ?? Decode(217, 4167, 15));

		public static string String218() => (Cache[218] ?? Decode(218, 4182, 15));

		public static string String219() => (Cache[219] ?? Decode(219, 4197, 6));

		public static string String220() => (Cache[220] ?? Decode(220, 4203, 3));

		public static string String221() => (Cache[221] ?? Decode(221, 4206, 30));

		public static string String222() => (Cache[222] ?? Decode(222, 4236, 4));

		public static string String223() => (Cache[223] ?? Decode(223, 4240, 11));

		public static string String224() => (Cache[224] ?? Decode(224, 4251, 39));

		public static string String225() => (Cache[225] ?? Decode(225, 4290, 30));

		public static string String226() => (Cache[226] ?? Decode(226, 4320, 10));

		public static string String227() => (Cache[227] ?? Decode(227, 4330, 37));

		public static string String228() => (Cache[228] ?? Decode(228, 4367, 7));

		public static string String229() => (Cache[229] ?? Decode(229, 4374, 57));

		public static string String230() => (Cache[230] ?? Decode(230, 4431, 14));

		/// <summary>
		/// A one-byte entry at 4445, between String230 ending at 4431 + 14 = 4445 and String232 at
		/// 4446.
		/// </summary>
		public static string String231() => (Cache[231] ?? Decode(231, 4445, 1));

		public static string String232() => (Cache[232] ?? Decode(232, 4446, 38));

		public static string String233() => (Cache[233] ?? Decode(233, 4484, 15));

		public static string String234() => (Cache[234] ?? Decode(234, 4499, 4));

		public static string String235() => (Cache[235] ?? Decode(235, 4503, 7));

		public static string String236() => (Cache[236] ?? Decode(236, 4510, 24));

		public static string String237() => (Cache[237] ?? Decode(237, 4534, 8));

		public static string String238() => (Cache[238] ?? Decode(238, 4542, 11));

		public static string String239() => (Cache[239] ?? Decode(239, 4553, 23));

		/// <summary>
		/// Opens a run of five long entries: 4576 + 72 = 4648, then + 68 = 4716, + 72 = 4788, + 72
		/// = 4860, and + 75 = 4935, where String245 starts.
		/// </summary>
		public static string String240() => (Cache[240] ?? Decode(240, 4576, 72));

		public static string String241() => (Cache[241] ?? Decode(241, 4648, 68));

		public static string String242() => (Cache[242] ?? Decode(242, 4716, 72));

		public static string String243() => (Cache[243] ?? Decode(243, 4788, 72));

		/// <summary>
		/// Covers 75 bytes, 4860 through 4934, and closes the run of long slices.
		/// </summary>
		public static string String244() => (Cache[244] ?? Decode(244, 4860, 75));

		public static string String245() => (Cache[245] ?? Decode(245, 4935, 23));

		public static string String246() => (Cache[246] ?? Decode(246, 4958, 5));

		public static string String247() => (Cache[247] ?? Decode(247, 4963, 10));

		public static string String248() => (Cache[248] ?? Decode(248, 4973, 13));

		public static string String249() => (Cache[249] ?? Decode(249, 4986, 12));

		public static string String250() => (Cache[250] ?? Decode(250, 4998, 16));

		public static string String251() => (Cache[251] ?? Decode(251, 5014, 21));

		public static string String252() => (Cache[252] ?? Decode(252, 5035, 20));

		/// <summary>
		/// Covers 48 bytes, 5055 through 5102, so String254 starts at 5103.
		/// </summary>
		public static string String253() => (Cache[253] ?? Decode(253, 5055, 48));

		public static string String254() => (Cache[254] ?? Decode(254, 5103, 28));

		public static string String255() => (Cache[255] ?? Decode(255, 5131, 13));

		public static string String256() => (Cache[256] ?? Decode(256, 5144, 2));

		public static string String257() => (Cache[257] ?? Decode(257, 5146, 25));

		public static string String258() => (Cache[258] ?? Decode(258, 5171, 4));

		public static string String259() => (Cache[259] ?? Decode(259, 5175, 26));

		public static string String260() => (Cache[260] ?? Decode(260, 5201, 11));

		public static string String261() => (Cache[261] ?? Decode(261, 5212, 3));

		public static string String262() => (Cache[262] ?? Decode(262, 5215, 23));

		public static string String263() => (Cache[263] ?? Decode(263, 5238, 23));

		public static string String264() => (Cache[264] ?? Decode(264, 5261, 25));

		public static string String265() => (Cache[265] ?? Decode(265, 5286, 9));

		/// <summary>
		/// Two two-byte entries in a row: this one covers 5295 and 5296, and String267 covers 5297
		/// and 5298.
		/// </summary>
		public static string String266() => (Cache[266] ?? Decode(266, 5295, 2));

		public static string String267() => (Cache[267] ?? Decode(267, 5297, 2));

		public static string String268() => (Cache[268] ?? Decode(268, 5299, 6));

		public static string String269() => (Cache[269] ?? Decode(269, 5305, 10));

		public static string String270() => (Cache[270] ?? Decode(270, 5315, 6));

		public static string String271() => (Cache[271] ?? Decode(271, 5321, 6));

		public static string String272() => (Cache[272] ?? Decode(272, 5327, 5));

		public static string String273() => (Cache[273] ?? Decode(273, 5332, 4));

		public static string String274() => (Cache[274] ?? Decode(274, 5336, 5));

		public static string String275() => (Cache[275] ?? Decode(275, 5341, 9));

		public static string String276() => (Cache[276] ?? Decode(276, 5350, 12));

		public static string String277() => (Cache[277] ?? Decode(277, 5362, 11));

		public static string String278() => (Cache[278] ?? Decode(278, 5373, 5));

		public static string String279() => (Cache[279] ?? Decode(279, 5378, 3));

		public static string String280() => (Cache[280] ?? Decode(280, 5381, 6));

		public static string String281() => (Cache[281] ?? Decode(281, 5387, 9));

		/// <summary>
		/// A single byte at 5396, followed by String283's 53 bytes, 5397 through 5449.
		/// </summary>
		public static string String282() => (Cache[282] ?? Decode(282, 5396, 1));

		public static string String283() => (Cache[283] ?? Decode(283, 5397, 53));

		public static string String284() => (Cache[284] ?? Decode(284, 5450, 11));

		public static string String285() => (Cache[285] ?? Decode(285, 5461, 3));

		/// <summary>
		/// Opens three consecutive one-byte entries at 5464, 5465 and 5466, so String289 begins at
		/// 5467. Each of the three is decoded and cached separately.
		/// </summary>
		public static string String286() => (Cache[286] ?? Decode(286, 5464, 1));

		public static string String287() => (Cache[287] ?? Decode(287, 5465, 1));

		public static string String288() => (Cache[288] ?? Decode(288, 5466, 1));

		public static string String289() => (Cache[289] ?? Decode(289, 5467, 33));

		public static string String290() => (Cache[290] ?? Decode(290, 5500, 8));

		public static string String291() => (Cache[291] ?? Decode(291, 5508, 2));

		public static string String292() => (Cache[292] ?? Decode(292, 5510, 5));

		public static string String293() => (Cache[293] ?? Decode(293, 5515, 6));

		public static string String294() => (Cache[294] ?? Decode(294, 5521, 9));

		/// <summary>
		/// Two 49-byte entries back to back: this one covers 5530 through 5578, and String296
		/// covers 5579 through 5627.
		/// </summary>
		public static string String295() => (Cache[295] ?? Decode(295, 5530, 49));

		public static string String296() => (Cache[296] ?? Decode(296, 5579, 49));

		public static string String297() => (Cache[297] ?? Decode(297, 5628, 27));

		public static string String298() => (Cache[298] ?? Decode(298, 5655, 3));

		public static string String299() => (Cache[299] ?? Decode(299, 5658, 27));

		public static string String300() => (Cache[300] ?? Decode(300, 5685, 2));

		public static string String301() => (Cache[301] ?? Decode(301, 5687, 13));

		public static string String302() => (Cache[302] ?? Decode(302, 5700, 3));

		public static string String303() => (Cache[303] ?? Decode(303, 5703, 21));

		public static string String304() => (Cache[304] ?? Decode(304, 5724, 3));

		public static string String305() => (Cache[305] ?? Decode(305, 5727, 21));

		public static string String306() => (Cache[306] ?? Decode(306, 5748, 3));

		public static string String307() => (Cache[307] ?? Decode(307, 5751, 7));

		public static string String308() => (Cache[308] ?? Decode(308, 5758, 7));

		public static string String309() => (Cache[309] ?? Decode(309, 5765, 18));

		public static string String310() => (Cache[310] ?? Decode(310, 5783, 6));

		public static string String311() => (Cache[311] ?? Decode(311, 5789, 12));

		public static string String312() => (Cache[312] ?? Decode(312, 5801, 5));

		public static string String313() => (Cache[313] ?? Decode(313, 5806, 11));

		/// <summary>
		/// A one-byte slice at 5817, with String315 starting at 5818.
		/// </summary>
		public static string String314() => (Cache[314] ?? Decode(314, 5817, 1));

		public static string String315() => (Cache[315] ?? Decode(315, 5818, 5));

		public static string String316() => (Cache[316] ?? Decode(316, 5823, 5));

		public static string String317() => (Cache[317] ?? Decode(317, 5828, 11));

		public static string String318() => (Cache[318] ?? Decode(318, 5839, 7));

		public static string String319() => (Cache[319] ?? Decode(319, 5846, 19));

		/// <summary>
		/// A one-byte slice at 5865, with String321 starting at 5866.
		/// </summary>
		public static string String320() => (Cache[320] ?? Decode(320, 5865, 1));

		public static string String321() => (Cache[321] ?? Decode(321, 5866, 3));

		public static string String322() => (Cache[322] ?? Decode(322, 5869, 9));

		public static string String323() => (Cache[323] ?? Decode(323, 5878, 7));

		public static string String324() => (Cache[324] ?? Decode(324, 5885, 21));

		public static string String325() => (Cache[325] ?? Decode(325, 5906, 3));

		public static string String326() => (Cache[326] ?? Decode(326, 5909, 26));

		public static string String327() => (Cache[327] ?? Decode(327, 5935, 6));

		public static string String328() => (Cache[328] ?? Decode(328, 5941, 18));

		public static string String329() => (Cache[329] ?? Decode(329, 5959, 7));

		public static string String330() => (Cache[330] ?? Decode(330, 5966, 18));

		public static string String331() => (Cache[331] ?? Decode(331, 5984, 5));

		public static string String332() => (Cache[332] ?? Decode(332, 5989, 18));

		public static string String333() => (Cache[333] ?? Decode(333, 6007, 6));

		public static string String334() => (Cache[334] ?? Decode(334, 6013, 25));

		public static string String335() => (Cache[335] ?? Decode(335, 6038, 7));

		public static string String336() => (Cache[336] ?? Decode(336, 6045, 17));

		public static string String337() => (Cache[337] ?? Decode(337, 6062, 5));

		public static string String338() => (Cache[338] ?? Decode(338, 6067, 19));

		public static string String339() => (Cache[339] ?? Decode(339, 6086, 8));

		public static string String340() => (Cache[340] ?? Decode(340, 6094, 20));

		public static string String341() => (Cache[341] ?? Decode(341, 6114, 8));

		public static string String342() => (Cache[342] ?? Decode(342, 6122, 18));

		/// <summary>
		/// Covers 6140 through 6146, and the last entry follows at 6140 + 7 = 6147.
		/// </summary>
		public static string String343() => (Cache[343] ?? Decode(343, 6140, 7));

		/// <summary>
		/// The final entry, covering bytes 6147 through 6169. Its end, 6147 + 23 = 6170, is the
		/// smallest Data length that lets every accessor decode; index 344 is why Cache needs 345
		/// slots.
		/// </summary>
		public static string String344() => (Cache[344] ?? Decode(344, 6147, 23));

		/// <summary>
		/// Decode is the only place that reads Data and the only writer to Cache. The index picks
		/// the cache slot, while offset and length pick the bytes. If GetString throws, the slot is
		/// never assigned, so it stays null and the next call to that accessor tries to decode
		/// again.
		/// </summary>
		private static string Decode(int index, int offset, int length)
		{
			// GetString decodes exactly length bytes starting at offset. Invalid UTF-8 sequences
			// come out as replacement characters rather than exceptions. It throws when Data is
			// null, when offset or length is negative, or when offset + length runs past the end
			// of Data; for example, String344 needs Data.Length to be at least 6170.
			string text = Encoding.UTF8.GetString(Data, offset, length);
			// Storing the string before returning it is what lets later calls skip decoding. If
			// two threads reach an empty slot at the same time, each decodes and writes its own
			// string. Both strings come from the same bytes, so their content is equal, and
			// whichever write happens last stays in the slot.
			Cache[index] = text;
			// Returns the same instance that was just stored. On a single thread, the first call
			// and every later cached call therefore hand back the same string object.
			return text;
		}
	}
}
