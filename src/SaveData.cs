using System;
using System.Collections.Generic;

[Serializable()]
public class SaveData : System.Runtime.Serialization.ISerializable
{
	// Whatever values you want to save
	public static List<int> saveCounts = new List<int >();
	public static List<float> saveTimes = new List<float >();
	public static List<int> saveCyg = new List<int >();
	public static int scoreLevel;
	public static bool isG1Unlock;
	public static bool isG2Unlock;
	public static bool isG3Unlock;

	public SaveData()
	{
		// This constructor is used to instantiate the object before you serialize it
		// Usually leave this empty
	}

	int j;
	public SaveData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext ctxt)
	{
		// This is the deserialization constructor
		// We need to manually initialize the object with the saved data
		// GetValue will return the data you saved based on the key string you passed as the first paremeter
		// You will need to check the types and cast as required

		saveCounts.Clear ();
		saveTimes.Clear ();
		saveCyg.Clear ();

		for (j = 0; j < 66; j++) {
			saveCounts.Add((int) info.GetValue("saveCounts"+j.ToString(), typeof(int)));
			saveTimes.Add((float) info.GetValue ("saveTimes"+j.ToString(), typeof(float)));
			saveCyg.Add((int) info.GetValue ("saveCyg"+j.ToString(), typeof(int)));
		}
		scoreLevel = (int) info.GetValue ("scoreLevel", typeof(int));
		isG1Unlock = (bool) info.GetValue ("isG1Unlock", typeof(bool));
		isG2Unlock = (bool) info.GetValue ("isG2Unlock", typeof(bool));
		isG3Unlock = (bool) info.GetValue ("isG3Unlock", typeof(bool));
	}

	public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext ctxt)
	{
		// This is the serialization function
		// Whatever data you want to save needs to be added here with a corresponding key (string)
		for (j = 0; j < 66; j++) {
			info.AddValue("saveCounts"+j.ToString(), saveCounts[j]);
			info.AddValue ("saveTimes"+j.ToString(), saveTimes[j]);
			info.AddValue ("saveCyg"+j.ToString(), saveCyg[j]);
		}
		info.AddValue("scoreLevel", scoreLevel);
		info.AddValue("isG1Unlock", isG1Unlock);
		info.AddValue("isG2Unlock", isG2Unlock);
		info.AddValue("isG3Unlock", isG3Unlock);
	}
}
