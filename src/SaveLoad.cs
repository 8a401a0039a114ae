/*
 * Stores the game's progress, kept in SaveData's static fields, in one binary file and restores
 * it. Save serializes a new SaveData, whose GetObjectData reads those statics; Load deserializes,
 * letting SaveData's deserialization constructor refill them, or resets them to zeroed defaults
 * when no file exists.
 */
using UnityEngine;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

public class SaveLoad {
	public static string currentFilePath = Application.persistentDataPath+"/SaveDataRipple.bf"; //path to save to

	public static void Save() { Save(currentFilePath); }
	public static void Save(string filePath)
	{
		// This instance holds no data itself; serialization reads the statics, which must already
		// hold 66 entries each.
		SaveData saveData = new SaveData();

		// The save data is held in static fields that are updated where the data is set

		using (Stream stream = File.Open(filePath, FileMode.Create)) //Create will override/create new savefile
		{
			BinaryFormatter bformatter = new BinaryFormatter();
			bformatter.Binder = new VersionDeserializationBinder();

			bformatter.Serialize(stream, saveData);
			stream.Close();
		}
	}

	public static void Load() { Load(currentFilePath); }
	public static void Load(string filePath)
	{
		if (File.Exists (filePath)) {
			// Open:
			SaveData saveData = new SaveData();

			using (Stream stream = File.Open(filePath, FileMode.Open))
			{
				BinaryFormatter bformatter = new BinaryFormatter();

				bformatter.Binder = new VersionDeserializationBinder();
				saveData = (SaveData) bformatter.Deserialize(stream);
				stream.Close();
			}
		} else {
			SaveData.saveCounts.Clear ();
			SaveData.saveTimes.Clear ();
			SaveData.saveCyg.Clear ();
			// Exactly 66 entries, because SaveData reads and writes indexes 0 to 65.
			for (int i = 0; i < 66; i++) {
				SaveData.saveCounts.Add (0);
				SaveData.saveCyg.Add (0);
				SaveData.saveTimes.Add (0f);
			}
			SaveData.scoreLevel = 0;
			SaveData.isG1Unlock = false;
			SaveData.isG2Unlock = false;
			SaveData.isG3Unlock = false;
		}
	}
}
