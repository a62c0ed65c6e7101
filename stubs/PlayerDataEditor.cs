// Stand-in for the player data editor asset: reads the team data file that ships with the game
// (TeamData.jsonl, one JSON object a team, its container id under "id") and hands out its values by key.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace InfinityCode.PlayerDataEditor
{
	public static class ImportData
	{
		static Dictionary<string, ImportedDataContainer> containers;

		public static ImportedDataContainer GetContainer(string id)
		{
			if (containers == null)
			{
				containers = new Dictionary<string, ImportedDataContainer>();
				foreach (string line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "TeamData.jsonl")))
				{
					JsonElement team = JsonDocument.Parse(line).RootElement;
					containers[team.GetProperty("id").GetString()] = new ImportedDataContainer(team);
				}
			}
			return containers[id];
		}
	}

	public class ImportedDataContainer
	{
		readonly JsonElement data;

		internal ImportedDataContainer(JsonElement data)
		{
			this.data = data;
		}

		public ImportedDataValue GetData(string key)
		{
			return new ImportedDataValue(data.GetProperty(key));
		}
	}

	public class ImportedDataValue
	{
		readonly JsonElement value;

		internal ImportedDataValue(JsonElement value)
		{
			this.value = value;
		}

		public int ToInt() { return value.GetInt32(); }

		public float ToFloat() { return value.GetSingle(); }

		public string[] ToStringArray() { return value.EnumerateArray().Select(v => v.GetString()).ToArray(); }

		public int[] ToIntArray() { return value.EnumerateArray().Select(v => v.GetInt32()).ToArray(); }

		public override string ToString() { return value.GetString(); }
	}
}
