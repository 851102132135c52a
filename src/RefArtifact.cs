using UnityEngine;

/// <summary>
/// One row of the artifact table (Resources/Artifact.csv). Row 0 is the empty slot.
/// </summary>
public class RefArtifact
{
	public string ITEM_NAME;
	// Grade 1..5; 0 for the empty row.
	public int ITEM_RARITY;
	// Stat type 0..10, see DataBaseScript.DataGetArtipack.
	public int ITME_TYPE;
	// Base value at level 0.
	public int ITEM_PERSENT;
}
