// Job 15: the save, and the rules of what levelScript keeps and writes.
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using Xunit;
using static Levels;
using static Play;

/// <summary>
/// Each test writes progress through the game and checks it after a new run or a reread of the
/// file.
/// </summary>
public class SaveTests
{
	[Fact]
	public void ProgressOutlivesARestartOfTheGame()
	{
		Start();
		StartLevel("level_1-1");
		CatchAllOnLevelOne();
		// A new run that keeps the file must rebuild levelScript's progress from disk.
		Start(false);
		Assert.Equal(2, levelScript.levelInstance.maxLevel);
		Assert.Equal(1, levelScript.levelInstance.bestCyg[1]);
		Assert.Equal(1, levelScript.levelInstance.bestCounts[1]);
	}

	// What another build of the game writes: the same type in an assembly of another name.
	class OtherBuild : SerializationBinder
	{
		/// <summary>
		/// Writes SaveData under another assembly name, so the game must read a file whose type
		/// names it did not write itself.
		/// </summary>
		public override void BindToName(Type type, out string assemblyName, out string typeName)
		{
			assemblyName = "Assembly-CSharp-firstpass, Version=2.1.0.0, Culture=neutral, PublicKeyToken=null";
			typeName = type.FullName;
		}
		/// <summary>
		/// The binder is only used for writing, so reading never calls this.
		/// </summary>
		public override Type BindToType(string assemblyName, string typeName) { return null; }
	}

	[Fact]
	public void SaveWrittenByAnotherBuildStillLoads()
	{
		// Levels 1 to 6 each hold 2 cygnets, 12 in all. The file is then rewritten under the other
		// name, and scoreLevel is cleared so that 7 can only come from the file.
		Saved(7, 2);
		using (Stream stream = File.Open(SaveFile, FileMode.Create))
			new BinaryFormatter { Binder = new OtherBuild() }.Serialize(stream, new SaveData());
		SaveData.scoreLevel = 0;
		Start(false);
		Assert.Equal(7, levelScript.levelInstance.maxLevel);
		Assert.Equal(12, levelScript.levelInstance.bestCyg.Sum());
	}

	[Fact]
	public void NoSaveFileGivesFreshProgressForEveryLevel()
	{
		Saved(30, 3);
		Start();
		Assert.Equal(0, levelScript.levelInstance.maxLevel);
		// Even with no save file, the lists hold 66 entries.
		Assert.Equal(66, levelScript.levelInstance.bestCyg.Count);
		Assert.Equal(0, levelScript.levelInstance.bestCyg.Sum());
		Assert.Equal(66, SaveData.saveCyg.Count);
		Assert.Equal(0, SaveData.saveCyg.Sum());
	}

	[Fact]
	public void LevelEndSavesTheBestsOfThatLevelOnly()
	{
		Start();
		StartLevel("level_1-1");
		// Level 7's best is changed only in memory before level 1 ends.
		levelScript.levelInstance.bestCyg[7] = 9;
		CatchAllOnLevelOne();
		SaveLoad.Load();
		Assert.Equal(1, SaveData.saveCyg[1]);
		// Only level 1's best reached the file; level 7's change did not.
		Assert.Equal(0, SaveData.saveCyg[7]);
	}
}
