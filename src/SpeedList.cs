/*
 * Builds a per-level float table in Awake, indexed directly by level number 1 to 120, with index 0
 * left at 0. Values never decrease along the table: they start at 7, rise by one over most blocks
 * of ten levels, and stay at 20 from level 91 on. The public array is recreated in Awake, so edits
 * made to it in the Inspector are lost at load.
 */
using UnityEngine;
[System.Serializable]
public class SpeedList : MonoBehaviour
{
    public float[] LevelSpeed;
    void Awake()
    {



        // The size of 121 matches Seperator and TotalDamage, so one level number indexes all three
        // tables.
        LevelSpeed = new float[121];
        LevelSpeed[1] = 7;
        LevelSpeed[2] = 7;
        LevelSpeed[3] = 7;
        LevelSpeed[4] = 8;
        // The step from 8 at level 4 to 12 at level 5 is the largest jump between neighbouring
        // levels in this table.
        LevelSpeed[5] = 12;
        LevelSpeed[6] = 12;
        LevelSpeed[7] = 12;
        LevelSpeed[8] = 12;

        LevelSpeed[9] = 12;
        LevelSpeed[10] = 12;
        LevelSpeed[11] = 13;
        LevelSpeed[12] = 13;
        LevelSpeed[13] = 13;
        LevelSpeed[14] = 13;
        LevelSpeed[15] = 13;
        LevelSpeed[16] = 13;
        LevelSpeed[17] = 13;
        LevelSpeed[18] = 13;
        LevelSpeed[19] = 13;
        LevelSpeed[20] = 13;
        LevelSpeed[21] = 14;
        LevelSpeed[22] = 14;
        LevelSpeed[23] = 14;
        LevelSpeed[24] = 14;
        LevelSpeed[25] = 14;
        LevelSpeed[26] = 14;
        LevelSpeed[27] = 14;
        LevelSpeed[28] = 14;
        LevelSpeed[29] = 14;
        LevelSpeed[30] = 14;
        LevelSpeed[31] = 15;
        LevelSpeed[32] = 15;
        LevelSpeed[33] = 15;
        LevelSpeed[34] = 15;
        LevelSpeed[35] = 15;
        LevelSpeed[36] = 15;
        LevelSpeed[37] = 15;
        LevelSpeed[38] = 15;
        LevelSpeed[39] = 15;
        LevelSpeed[40] = 15;
        // Levels 41 to 60 all share one value, a block twice as long as the others.
        LevelSpeed[41] = 16;
        LevelSpeed[42] = 16;
        LevelSpeed[43] = 16;
        LevelSpeed[44] = 16;
        LevelSpeed[45] = 16;
        LevelSpeed[46] = 16;
        LevelSpeed[47] = 16;
        LevelSpeed[48] = 16;
        LevelSpeed[49] = 16;
        LevelSpeed[50] = 16;
        LevelSpeed[51] = 16;
        LevelSpeed[52] = 16;
        LevelSpeed[53] = 16;
        LevelSpeed[54] = 16;
        LevelSpeed[55] = 16;
        LevelSpeed[56] = 16;
        LevelSpeed[57] = 16;
        LevelSpeed[58] = 16;
        LevelSpeed[59] = 16;
        LevelSpeed[60] = 16;
        LevelSpeed[61] = 17;
        LevelSpeed[62] = 17;
        LevelSpeed[63] = 17;
        LevelSpeed[64] = 17;
        LevelSpeed[65] = 17;
        LevelSpeed[66] = 17;
        LevelSpeed[67] = 17;
        LevelSpeed[68] = 17;
        LevelSpeed[69] = 17;
        LevelSpeed[70] = 17;
        LevelSpeed[71] = 18;
        LevelSpeed[72] = 18;
        LevelSpeed[73] = 18;
        LevelSpeed[74] = 18;
        LevelSpeed[75] = 18;
        LevelSpeed[76] = 18;
        LevelSpeed[77] = 18;
        LevelSpeed[78] = 18;
        LevelSpeed[79] = 18;
        LevelSpeed[80] = 18;
        LevelSpeed[81] = 19;
        LevelSpeed[82] = 19;
        LevelSpeed[83] = 19;
        LevelSpeed[84] = 19;
        LevelSpeed[85] = 19;
        LevelSpeed[86] = 19;
        LevelSpeed[87] = 19;
        LevelSpeed[88] = 19;
        LevelSpeed[89] = 19;
        LevelSpeed[90] = 19;
        LevelSpeed[91] = 20;
        LevelSpeed[92] = 20;
        LevelSpeed[93] = 20;
        LevelSpeed[94] = 20;
        LevelSpeed[95] = 20;
        LevelSpeed[96] = 20;
        LevelSpeed[97] = 20;
        LevelSpeed[98] = 20;
        LevelSpeed[99] = 20;
        LevelSpeed[100] = 20;

        LevelSpeed[101] = 20;
        LevelSpeed[102] = 20;
        LevelSpeed[103] = 20;
        LevelSpeed[104] = 20;
        LevelSpeed[105] = 20;
        LevelSpeed[106] = 20;
        LevelSpeed[107] = 20;
        LevelSpeed[108] = 20;
        LevelSpeed[109] = 20;
        LevelSpeed[110] = 20;// Yeni seviyeler
        // Levels 111 to 120 repeat the final value. Adding more levels needs a larger array and
        // new entries, because an unset entry would read as 0.
        LevelSpeed[111]  = 20; 
			LevelSpeed[112]  = 20; 
			LevelSpeed[113]  = 20; 
			LevelSpeed[114]  = 20; 
			LevelSpeed[115]  = 20; 
			LevelSpeed[116]  = 20; 
			LevelSpeed[117]  = 20; 
			LevelSpeed[118]  = 20; 
			LevelSpeed[119]  = 20; 
			LevelSpeed[120]  = 20; 

    }
}
