using System.Collections.Generic;
using LorriTra.DataModelView;

namespace LorriTra._Training
{
    /// <summary>
    /// Where a player stands in a training type.
    /// </summary>
    public static class TrainingHelper
    {
        /// <summary>
        /// For a training type: trainingInstance is the player's training of the highest level (null
        /// when none), trainingClass the level to train next (the first level when none was trained;
        /// the highest level's own class once it is reached), canStartResult whether the player could
        /// start trainingClass now, and isUnique whether the type has a single level.
        /// </summary>
        public static void CalculateTrainingClassAndInstance(PlayerProfile player, string trainingTypeId, out TrainingClass trainingClass, out TrainingInstance trainingInstance, out CanStartTrainingResult canStartResult, out bool isUnique)
        {
            List<DataModel.TrainingClass> levels = new List<DataModel.TrainingClass>();
            foreach (DataModel.TrainingClass configured in GameConfiguration.trainingClasses)
            {
                if (configured.trainingTypeId == trainingTypeId)
                {
                    levels.Add(configured);
                }
            }
            levels.Sort((a, b) => a.level.CompareTo(b.level));
            isUnique = levels.Count == 1;

            trainingInstance = player.inventory.GetBestLevelTrainingInstance(trainingTypeId);
            trainingClass = null;
            if (trainingInstance == null)
            {
                if (levels.Count > 0)
                {
                    trainingClass = new TrainingClass(levels[0]);
                }
            }
            else
            {
                int reached = trainingInstance.trainingClass.level;
                foreach (DataModel.TrainingClass level in levels)
                {
                    if (level.level > reached)
                    {
                        trainingClass = new TrainingClass(level);
                        break;
                    }
                }
                if (trainingClass == null)
                {
                    trainingClass = trainingInstance.trainingClass;
                }
            }

            canStartResult = CanStartTrainingResult.Success;
            if (trainingClass != null)
            {
                DataModel.PlayerProfile source = player._source;
                if (source.inventory.freeTrainingSlotCount == 0)
                {
                    canStartResult = CanStartTrainingResult.NoFreeTrainingSlot;
                }
                else if (source.currency.experienceLevel < trainingClass._source.requiredExperienceLevel)
                {
                    canStartResult = CanStartTrainingResult.ExperienceLevelTooLow;
                }
                else if (source.currency.softCurrency < trainingClass._source.softCurrencyCost)
                {
                    canStartResult = CanStartTrainingResult.NotEnoughSoftCurrency;
                }
            }
        }
    }
}
