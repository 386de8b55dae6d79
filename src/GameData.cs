using System;

/// <summary>
/// The player's saved data. DataManager keeps it as JSON in PlayerPrefs.
/// </summary>
[Serializable]
public class GameData
{
	public double GOLD, RUBY, SOULSTONE;
	public int GEM, MILEAGE, Ticket_FastMove, EXP;
	public int NOW_STAGE = 1, LV = 1;

	// Indices 1..5 are the five elements.
	public double[] Elemental_Stone = new double[ 6 ], Cristacl = new double[ 6 ];
	public int[] RARE_EGG = new int[ 6 ], GIFT = new int[ 6 ];

	// One entry a skin of the skin table. Trainer_Have counts the copies beyond the first.
	public bool[] Trainer_Bool = new bool[ DataTableManager.Instance.refSkin.Length ];
	public int[] Trainer_Have = new int[ DataTableManager.Instance.refSkin.Length ];

	// Monster indices 1..DataBaseScript.MAX_MERGEMON_INDEX.
	public bool[] MergeMon_Bool = new bool[ 100 ];
	public int[] MergeMon_Grade = new int[ 100 ], MergeMon_Have = new int[ 100 ];

	public int[] Inven_Rune_Index_Type_1 = new int[ 8 ], Inven_Rune_Index_Type_2 = new int[ 8 ], Inven_Rune_Index_Type_3 = new int[ 8 ], Inven_Rune_Index_Type_4 = new int[ 8 ];

	// One level an artifact; the lengths are the number of artifacts of each kind.
	public int[] Artipact_Lv_1 = new int[ 12 ], Artipact_Lv_2 = new int[ 8 ];

	// The monster level in each of the 50 merge-field slots, 0 for an empty slot.
	public int[] Index_MM_Normal = new int[ 50 ];
}
