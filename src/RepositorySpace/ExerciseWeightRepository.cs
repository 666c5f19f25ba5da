/*
 * A fixed table of exercise weights, filled in the constructor. Every listed test and assemble
 * exercise weighs 5, and Insert and Delete leave the table unchanged, so the table cannot change
 * after construction.
 */
using System.Collections.Generic;

namespace RepositorySpace
{
	public class ExerciseWeightRepository : IRepository<ExerciseType, int>
	{
		private Dictionary<ExerciseType, int> exerciseWeightDict = new Dictionary<ExerciseType, int>();
		
		public ExerciseWeightRepository ()
		{
			initExerciseWeight();
		}
		
		/// <summary>
		/// A new exercise type has to be added here, because Get has no fallback for missing keys.
		/// </summary>
		private void initExerciseWeight() {
			// Each key can be added only once; a duplicate would make Add throw and abort
			// construction.
			exerciseWeightDict.Add(ExerciseType.CaseTest, 5);
			exerciseWeightDict.Add(ExerciseType.GraphicCardTest, 5);
			exerciseWeightDict.Add(ExerciseType.HardDiskTest, 5);
			exerciseWeightDict.Add(ExerciseType.MonitorTest, 5);
			exerciseWeightDict.Add(ExerciseType.MotherboardTest, 5);
			exerciseWeightDict.Add(ExerciseType.CPUTest, 5);
			exerciseWeightDict.Add(ExerciseType.MemoryTest, 5);
			exerciseWeightDict.Add(ExerciseType.CabelTest, 5);
			
			exerciseWeightDict.Add(ExerciseType.CaseAssemble, 5);
			exerciseWeightDict.Add(ExerciseType.GraphicCardAssemble, 5);
			exerciseWeightDict.Add(ExerciseType.HardDiskAssemble, 5);
			exerciseWeightDict.Add(ExerciseType.MonitorAssemble, 5);
			exerciseWeightDict.Add(ExerciseType.MotherboardAssemble, 5);
			exerciseWeightDict.Add(ExerciseType.CPUAssemble, 5);
			exerciseWeightDict.Add(ExerciseType.MemoryAssemble, 5);
			exerciseWeightDict.Add(ExerciseType.CabelAssemble, 5);
		}
		
		public int Get (ExerciseType id)
		{
			// Throws KeyNotFoundException for any exercise type missing from the table.
			return exerciseWeightDict[id];
		}
		
		public void Insert (int entity)
		{
		}
		
		public void Delete (int entity)
		{
		}
	}
}
