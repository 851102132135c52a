using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's data tables, read from the CSV files in Resources on first use: weapons,
/// artifacts, weapon skills and the texts of every language. Each table is an array indexed by
/// the row's ID.
/// </summary>
public class DataTableManager : Singleton<DataTableManager>
{
	private RefWeapon[] weapon;
	private RefArtifact[] artifact;
	private RefWeaponSkill[] weaponSkill;
	// language[id][column]: column 0 English, 1 Korean, then the other languages if present.
	private string[][] language;

	private bool loaded = false;

	// The first use of any table loads them all.
	public RefWeapon[] refWeapon
	{
		get
		{
			Load();
			return weapon;
		}
	}

	public RefArtifact[] refArtifact
	{
		get
		{
			Load();
			return artifact;
		}
	}

	public RefWeaponSkill[] refWeaponSkill
	{
		get
		{
			Load();
			return weaponSkill;
		}
	}

	/// <summary>
	/// Text of the id in the saved "Language" column. An empty or missing cell falls back to
	/// English, and an unknown id gives an empty string.
	/// </summary>
	public string GetLanguageData(int id)
	{
		Load();
		if (id < 0 || id >= language.Length || language[id] == null)
		{
			return string.Empty;
		}
		string[] texts = language[id];
		int column = PlayerPrefs.GetInt("Language");
		if (column >= 0 && column < texts.Length && texts[column] != string.Empty)
		{
			return texts[column];
		}
		return texts[0];
	}

	/// <summary>
	/// {damage at that plus level, seconds between attacks}. Each plus level adds 10% of the base
	/// damage, truncated, as DataBaseScript.GetArtiDataValue does: base 60 at plus 5 gives 90.
	/// </summary>
	public float[] GetWeaponData(int plus, int id)
	{
		RefWeapon row = refWeapon[id];
		float[] data = new float[2];
		data[0] = row.ITEM_DAMAGE + (int)(row.ITEM_DAMAGE * 0.1f * plus);
		data[1] = row.ITEM_ATSPEED;
		return data;
	}

	private void Load()
	{
		if (loaded)
		{
			return;
		}
		loaded = true;

		List<string[]> rows = ReadTable("Weapon");
		weapon = new RefWeapon[MaxId(rows) + 1];
		foreach (string[] cells in rows)
		{
			RefWeapon row = new RefWeapon();
			row.ITEM_NAME = cells[1];
			row.ITEM_RARITY = int.Parse(cells[2]);
			row.ITME_TYPE = int.Parse(cells[3]);
			row.ITEM_DAMAGE = int.Parse(cells[4]);
			row.ITEM_ATSPEED = float.Parse(cells[5], System.Globalization.CultureInfo.InvariantCulture);
			weapon[int.Parse(cells[0])] = row;
		}

		rows = ReadTable("Artifact");
		artifact = new RefArtifact[MaxId(rows) + 1];
		foreach (string[] cells in rows)
		{
			RefArtifact row = new RefArtifact();
			row.ITEM_NAME = cells[1];
			row.ITEM_RARITY = int.Parse(cells[2]);
			row.ITME_TYPE = int.Parse(cells[3]);
			row.ITEM_PERSENT = int.Parse(cells[4]);
			artifact[int.Parse(cells[0])] = row;
		}

		rows = ReadTable("WeaponSkill");
		weaponSkill = new RefWeaponSkill[MaxId(rows) + 1];
		foreach (string[] cells in rows)
		{
			RefWeaponSkill row = new RefWeaponSkill();
			row.WS_SKILLNUM = int.Parse(cells[1]);
			row.WS_PERSENT = int.Parse(cells[2]);
			row.WS_DAMAGE = int.Parse(cells[3]);
			row.WS_CSV = int.Parse(cells[4]);
			weaponSkill[int.Parse(cells[0])] = row;
		}

		rows = ReadTable("Language");
		language = new string[MaxId(rows) + 1][];
		foreach (string[] cells in rows)
		{
			string[] texts = new string[cells.Length - 1];
			System.Array.Copy(cells, 1, texts, 0, texts.Length);
			language[int.Parse(cells[0])] = texts;
		}
	}

	/// <summary>
	/// The rows of Resources/name split at commas, without the header line and blank lines. A
	/// missing file gives no rows.
	/// </summary>
	private List<string[]> ReadTable(string name)
	{
		List<string[]> rows = new List<string[]>();
		TextAsset asset = Resources.Load(name) as TextAsset;
		if (asset == null)
		{
			Debug.Log("DataTableManager: no table " + name);
			return rows;
		}
		string[] lines = asset.text.Split('\n');
		for (int i = 1; i < lines.Length; i++)
		{
			string line = lines[i].TrimEnd('\r');
			if (line.Trim() != string.Empty)
			{
				rows.Add(line.Split(','));
			}
		}
		return rows;
	}

	private int MaxId(List<string[]> rows)
	{
		int max = -1;
		foreach (string[] cells in rows)
		{
			int id = int.Parse(cells[0]);
			if (id > max)
			{
				max = id;
			}
		}
		return max;
	}
}
