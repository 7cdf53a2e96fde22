/*
 * Fills a per-level integer table in Awake and exposes it through a public field. Entries 1
 * through 120 are set and rise strictly from 9 to 3893, while entry 0 stays 0. The array is
 * rebuilt in Awake, so any values assigned in the Inspector are replaced at load. Code that reads
 * the table sees it only after this Awake has run.
 */
using UnityEngine;

[System.Serializable]
public class Seperator : MonoBehaviour {
    /// <summary>
    /// The table is indexed by level number starting at 1, and reading index 121 or above throws
    /// IndexOutOfRangeException.
    /// </summary>
    public int[] LevelSeperator;
    void Awake() {
        // A length of 121 holds index 0 plus levels 1 to 120, so a level number is used directly
        // as the index without subtracting one.
        LevelSeperator = new int[121];
        // The gaps between neighbouring entries vary, e.g. 16 - 9 = 7 for level 2 and 86 - 74 = 12
        // for level 10, so no simple formula reproduces the list.
        LevelSeperator[1] =9;
        LevelSeperator[2] = 16;
        LevelSeperator[3] = 23;
        LevelSeperator[4] = 31;
        LevelSeperator[5] = 39;
        LevelSeperator[6] = 49;
        LevelSeperator[7] = 59;
        LevelSeperator[8] = 67;
        LevelSeperator[9] = 74;
        LevelSeperator[10] = 86;
        LevelSeperator[11] = 95;
        LevelSeperator[12] = 101;
        LevelSeperator[13] = 110;
        LevelSeperator[14] = 121;
        LevelSeperator[15] = 130;
        LevelSeperator[16] = 143;
        LevelSeperator[17] = 165;
        LevelSeperator[18] = 181;
        LevelSeperator[19] = 205;
        LevelSeperator[20] = 226;
        LevelSeperator[21] = 239;
        LevelSeperator[22] = 257;
        LevelSeperator[23] = 280;
        LevelSeperator[24] = 305;
        LevelSeperator[25] = 333;
        LevelSeperator[26] = 358;
        LevelSeperator[27] = 379;
        LevelSeperator[28] = 403;
        LevelSeperator[29] = 428;
        LevelSeperator[30] = 449;
        LevelSeperator[31]= 477;
        LevelSeperator[32] = 496;
        LevelSeperator[33] = 521;
        LevelSeperator[34] = 548;
        LevelSeperator[35] = 571;
        LevelSeperator[36] = 597;
        LevelSeperator[37] = 622;
        LevelSeperator[38] = 641;
        LevelSeperator[39] = 665;
        LevelSeperator[40] = 700;
        LevelSeperator[41] = 728;
        LevelSeperator[42] = 747;
        LevelSeperator[43] = 765;
        LevelSeperator[44] = 785;
        LevelSeperator[45] = 813;
        LevelSeperator[46] = 839;
        LevelSeperator[47] = 866;
        LevelSeperator[48] = 890;
        LevelSeperator[49] = 917;
        LevelSeperator[50] = 944;
        LevelSeperator[51] = 977;
        LevelSeperator[52] = 1003;
        LevelSeperator[53] = 1041;
        LevelSeperator[54] = 1070;
        LevelSeperator[55] = 1116;
        LevelSeperator[56] = 1148;
        LevelSeperator[57] = 1187;
        LevelSeperator[58] = 1215;
        LevelSeperator[59] = 1243;
        LevelSeperator[60] = 1285;
        LevelSeperator[61] = 1317;
        LevelSeperator[62] = 1345;
        LevelSeperator[63] = 1370;
        LevelSeperator[64] = 1397;
        LevelSeperator[65] = 1425;
        LevelSeperator[66] = 1451;
        LevelSeperator[67] = 1481;
        LevelSeperator[68] = 1514;
        LevelSeperator[69] = 1553;
        LevelSeperator[70] = 1589;
        LevelSeperator[71] = 1605;
        LevelSeperator[72] = 1629;
        LevelSeperator[73] = 1668;
        LevelSeperator[74] = 1703;
        LevelSeperator[75] = 1729;
        LevelSeperator[76] = 1754;
        LevelSeperator[77] = 1788;
        LevelSeperator[78] = 1821;
        LevelSeperator[79] = 1864;
        LevelSeperator[80] = 1903;
        LevelSeperator[81] = 1940;
        LevelSeperator[82] = 1972;
        LevelSeperator[83] = 2013;
        LevelSeperator[84] = 2054;
        LevelSeperator[85] = 2080;
        LevelSeperator[86] = 2117;
        LevelSeperator[87] = 2145;
        LevelSeperator[88] = 2184;
        LevelSeperator[89] = 2225;
        LevelSeperator[90] = 2269;
        LevelSeperator[91] = 2291;
        LevelSeperator[92] = 2309;
        LevelSeperator[93] = 2331;
        LevelSeperator[94] = 2364;
        LevelSeperator[95] = 2399;
        LevelSeperator[96] = 2424;
        LevelSeperator[97] = 2441;
        LevelSeperator[98] = 2459;
        LevelSeperator[99] = 2483;
        LevelSeperator[100] = 2510;
        LevelSeperator[101] = 2539;
        LevelSeperator[102] = 2580;
        LevelSeperator[103] = 2612;
        LevelSeperator[104] = 2623;
        LevelSeperator[105] = 2646;
        LevelSeperator[106] = 2687;
        LevelSeperator[107] = 2714;
        LevelSeperator[108] = 2747;
        LevelSeperator[109] = 2787;
        LevelSeperator[110] = 2820 ;
           // From level 111 the sequence resumes at 3543 instead of continuing near 2820, a gap of
           // 723 against steps of roughly 7 to 46 elsewhere.
           LevelSeperator[111]  =  3543; 
			LevelSeperator[112]  =  3575; 
			LevelSeperator[113]  =  3595; 
			LevelSeperator[114]  =  3645; 
			LevelSeperator[115]  =  3674; 
			LevelSeperator[116]  =  3722; 
			LevelSeperator[117]  =  3764; 
			LevelSeperator[118]  =  3803; 
			LevelSeperator[119]  =  3845; 
			LevelSeperator[120]  =  3893; 

    }
}
