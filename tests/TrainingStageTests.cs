// Job 7: the training stage.
using System.IO;
using UnityEngine;
using Xunit;
using static Game;

public class TrainingStageTests
{
	static System.Collections.Generic.List<string> log = new System.Collections.Generic.List<string>();
	static void Dump(string name) { File.WriteAllLines("/tmp/work/h7/" + name + ".txt", log); }
	static void Log() { log.Clear(); EngineHost.Output = l => log.Add(l); }

	[Fact]
	public void Exp7()
	{
		BasicTrainingStaticData.waveIndex = 6;
		Start("BasicTraining");
		Log();
		Do("wait 6");
		for (int i = 0; i < 12; i++) Do("look OrbeType1(Clone)", "wait 3");
		for (int i = 0; i < 8; i++) Do("look OrbeType2(Clone)", "wait 3");
		Dump("exp7");
	}

	[Fact]
	public void Exp13()
	{
		BasicTrainingStaticData.waveIndex = 12;
		Start("BasicTraining");
		Log();
		Do("look Bomb", "wait 52", "wait 6", "prefs bombsDeactivated", "click GPGManager ShowAchievements");
		Dump("exp13");
	}

	[Fact]
	public void Exp13b()
	{
		BasicTrainingStaticData.waveIndex = 12;
		Start("BasicTraining");
		Find<ShieldControl>("Shield").godMode = true;
		Log();
		Do("look away", "wait 160");
		Dump("exp13b");
	}

	[Fact]
	public void ExpTime()
	{
		BasicTrainingStaticData.waveIndex = 0;
		Start("BasicTraining");
		Find<ShieldControl>("Shield").godMode = true;
		Log();
		Do("look away", "wait 128");
		Dump("exptime");
	}

	[Fact]
	public void Exp11()
	{
		BasicTrainingStaticData.waveIndex = 10;
		Start("BasicTraining");
		Log();
		Do("wait 6");
		for (int i = 0; i < 8; i++)
		{
			for (int j = 0; j < 32; j++) Do("look OrbeType2(Clone)");
			Do("wait 5");
			log.Add("multiHits " + GameController.multiHits);
		}
		Dump("exp11");
	}
}
