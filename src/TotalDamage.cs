/*
 * Creates a per-level integer table in Awake, addressed by level number 1 to 120, with index 0
 * unused and left at 0. Each entry is larger than the one before, from 114 at level 1 to 48835 at
 * level 120, and the step between levels varies widely. The public array is replaced in Awake, so
 * values set in the Inspector are overwritten, and readers see the table only after this runs.
 */
using UnityEngine;
[System.Serializable]
public class TotalDamage : MonoBehaviour
{
    /// <summary>
    /// Indexing matches SpeedList and Seperator: the level number is the index, so level 120 is the
    /// last valid entry.
    /// </summary>
    public int[] LevelDamage;
    void Awake()
    {



        LevelDamage = new int[121];
        // Early steps are small, e.g. 116 - 114 = 2 from level 1 to level 2, while later steps
        // reach the thousands.
        LevelDamage[1] = 114;
        LevelDamage[2] = 116;
        LevelDamage[3] = 125;
        LevelDamage[4] = 141;
        LevelDamage[5] = 145;
        LevelDamage[6] = 160;
        LevelDamage[7] = 165;
        LevelDamage[8] = 172;
        LevelDamage[9] = 200;
        LevelDamage[10] = 234;
        LevelDamage[11] = 295;
        LevelDamage[12] = 540;
        LevelDamage[13] = 664;
        LevelDamage[14] = 968;
        LevelDamage[15] = 1052;

        LevelDamage[16] = 1266;

        LevelDamage[17] = 1386;
        LevelDamage[18] = 1464;
        LevelDamage[19] = 1468;

        LevelDamage[20] = 1532;

        LevelDamage[21] = 1536;
        LevelDamage[22] = 1681;
        LevelDamage[23] = 1758;

        LevelDamage[24] = 1764;

        LevelDamage[25] = 1819;

        LevelDamage[26] = 1867;

        LevelDamage[27] = 1930;
        LevelDamage[28] = 1981;
        LevelDamage[29] = 2100;

        LevelDamage[30] = 2122;

        LevelDamage[31] = 2148;
        LevelDamage[32] = 2164;
        LevelDamage[33] = 2421;
        LevelDamage[34] = 2576;

        LevelDamage[35] = 2788;
        LevelDamage[36] = 2828;

        LevelDamage[37] = 2912;

        LevelDamage[38] = 3264;

        LevelDamage[39] = 3273;

        LevelDamage[40] = 3313;
        LevelDamage[41] = 3518;
        LevelDamage[42] = 3520;
        LevelDamage[43] = 3530;
        LevelDamage[44] = 3615;
        LevelDamage[45] = 3715;
        LevelDamage[46] = 3770;
        LevelDamage[47] = 3812;
        LevelDamage[48] = 3941;
        LevelDamage[49] = 4040;
        LevelDamage[50] = 4535;
        LevelDamage[51] = 5011;
        LevelDamage[52] = 5141;

        LevelDamage[53] = 5370;
        LevelDamage[54] = 5371;
        LevelDamage[55] = 5380;
        LevelDamage[56] = 5715;
        LevelDamage[57] = 5735;
        LevelDamage[58] = 5746;
        LevelDamage[59] = 5825;
        LevelDamage[60] = 5906;
        LevelDamage[61] = 5923;
        LevelDamage[62] = 5982;
        LevelDamage[63] = 6042;

        LevelDamage[64] = 6703;
        LevelDamage[65] = 6768;
        LevelDamage[66] = 6954;
        LevelDamage[67] = 7015;
        LevelDamage[68] = 7176;
        LevelDamage[69] = 7597;
        LevelDamage[70] = 7662;

        LevelDamage[71] = 8057;

        // Level 72 is 2373 above level 71 (10430 - 8057), one of the larger jumps in the table.
        LevelDamage[72] = 10430;
        LevelDamage[73] = 11019;
        LevelDamage[74] = 11200;
        LevelDamage[75] = 11270;
        LevelDamage[76] = 11830;
        LevelDamage[77] = 11880;

        LevelDamage[78] = 12048;
        LevelDamage[79] = 12145;
        LevelDamage[80] = 12180;
        LevelDamage[81] = 12480;

        LevelDamage[82] = 12554;
        LevelDamage[83] = 12648;
        LevelDamage[84] = 12672;
        LevelDamage[85] = 13488;
        LevelDamage[86] = 13905;
        LevelDamage[87] = 14448;

        LevelDamage[88] = 15144;

        LevelDamage[89] = 15210;

        LevelDamage[90] = 15641;

        LevelDamage[91] = 17073;

        LevelDamage[92] = 18154;
        LevelDamage[93] = 18650;

        LevelDamage[94] = 18765;

        LevelDamage[95] = 18972;

        LevelDamage[96] = 19251;

        LevelDamage[97] = 19836;

        LevelDamage[98] = 20376;

        LevelDamage[99] = 22518;

        LevelDamage[100] = 24867;

        LevelDamage[101] = 25623;

        LevelDamage[102] = 26496;
        LevelDamage[103] = 29493;
        LevelDamage[104] = 29772;

        // Level 105 is 4626 above level 104 (34398 - 29772), the largest single step in the table.
        LevelDamage[105] = 34398;
        LevelDamage[106] = 34488;
        LevelDamage[107] = 35505;
        LevelDamage[108] = 35776;
        LevelDamage[109] = 37413;
        LevelDamage[110] = 37836;
        //Yeni seviyeler,   
	    LevelDamage[111] = 37842; 
			// Levels 111 to 120 continue the rising sequence, and level 111 sits only 6 above
			// level 110.
			LevelDamage[112] = 38412; 
			LevelDamage[113] = 40311; 
			LevelDamage[114] = 40986; 
			LevelDamage[115] = 42399; 
			LevelDamage[116] = 44119; 
			LevelDamage[117] = 44460; 
			LevelDamage[118] = 44496; 
			LevelDamage[119] = 44622; 
			// Level 120 is the last index this array holds, so a level 121 would need a larger
			// allocation above.
			LevelDamage[120] = 48835; 


    }
}
