using System;
using System.Collections.Generic;

namespace LorriTra.DataModelView
{
    /// <summary>
    /// View over a saved profile: reads it and does the bookkeeping of its inventory (currencies,
    /// energy, staff, trainings, tactics). Every change is written to the saved profile (_source).
    /// </summary>
    public class PlayerProfile
    {
        public readonly DataModel.PlayerProfile _source;

        private readonly Inventory m_Inventory;

        public PlayerProfile(DataModel.PlayerProfile source)
        {
            _source = source;
            m_Inventory = new Inventory(source);
        }

        public DataModel.PlayerProfileId id
        {
            get
            {
                return _source.id;
            }
        }

        public DataModel.PlayerProfile.GameplayState gameplay
        {
            get
            {
                return _source.gameplay;
            }
        }

        public Inventory inventory
        {
            get
            {
                return m_Inventory;
            }
        }

        /// <summary>
        /// The profile's currencies, energy and owned things. The bool of the operations means free:
        /// nothing is paid. An operation that can't be paid changes nothing and answers false (or null).
        /// </summary>
        public class Inventory
        {
            private readonly DataModel.PlayerProfile m_Source;

            public Inventory(DataModel.PlayerProfile source)
            {
                m_Source = source;
            }

            public int experienceLevel
            {
                get
                {
                    return m_Source.currency.experienceLevel;
                }
            }

            public float energy
            {
                get
                {
                    return m_Source.gameplay.energy;
                }
            }

            public int softCurrency
            {
                get
                {
                    return m_Source.currency.softCurrency;
                }
            }

            public int hardCurrency
            {
                get
                {
                    return m_Source.currency.hardCurrency;
                }
            }

            public void CreditHC(int amount)
            {
                m_Source.currency.hardCurrency += amount;
                CurrencyChanged(amount);
            }

            public void CreditSC(int amount)
            {
                m_Source.currency.softCurrency += amount;
                CurrencyChanged(amount);
            }

            /// <summary>
            /// Tells the views that hard or soft currency changed, with the amount added (negative
            /// when spent).
            /// </summary>
            private void CurrencyChanged(int amount)
            {
                GlobalEvents.PushEvent<int>(GlobalEventsIds.GEVENT_PLAYER_HC_SC_CHANGED, amount);
            }

            /// <summary>
            /// Adds experience; the level changes only through Economics.LevelUp.
            /// </summary>
            public void CreditXP(int amount)
            {
                m_Source.currency.experience += amount;
            }

            /// <summary>
            /// Adds energy points, up to the configured full energy.
            /// </summary>
            public void CreditFlatEnergy(int amount)
            {
                m_Source.gameplay.energy = Math.Min(m_Source.gameplay.energy + amount, GameConfiguration.energyConfiguration.baseEnergy);
            }

            /// <summary>
            /// Adds energy drinks to the inventory (they are paid where they are bought).
            /// </summary>
            public void buyEnergyDrink(int count)
            {
                m_Source.inventory.energyDrinkCount += count;
            }

            /// <summary>
            /// Adds matches played without losing energy.
            /// </summary>
            public void CreditUnlimitedEnergyMatch(int count)
            {
                m_Source.gameplay.unlimitedEnergyMatches += count;
            }

            private bool SpendSC(int amount, bool free)
            {
                if (free)
                {
                    return true;
                }
                if (m_Source.currency.softCurrency < amount)
                {
                    return false;
                }
                m_Source.currency.softCurrency -= amount;
                CurrencyChanged(-amount);
                return true;
            }

            private bool SpendHC(int amount, bool free)
            {
                if (free)
                {
                    return true;
                }
                if (m_Source.currency.hardCurrency < amount)
                {
                    return false;
                }
                m_Source.currency.hardCurrency -= amount;
                CurrencyChanged(-amount);
                return true;
            }

            public bool PossessNonConsumableIap(string productId)
            {
                return m_Source.inventory.nonConsumableIapList.Contains(productId);
            }

            #region Staff
            public List<StaffInstance> GetOwnedStaff()
            {
                List<StaffInstance> staff = new List<StaffInstance>();
                foreach (DataModel.StaffInstance instance in m_Source.inventory.inventoryStaff)
                {
                    staff.Add(new StaffInstance(instance));
                }
                return staff;
            }

            /// <summary>
            /// The staff member with that instance id; null when there is none.
            /// </summary>
            public StaffInstance GetStaffInstance(string staffInstanceId)
            {
                foreach (DataModel.StaffInstance instance in m_Source.inventory.inventoryStaff)
                {
                    if (instance.staffInstanceId == staffInstanceId)
                    {
                        return new StaffInstance(instance);
                    }
                }
                return null;
            }

            /// <summary>
            /// The first staff member of that class; null when there is none.
            /// </summary>
            public StaffInstance GetStaffInstanceFromStaffClassID(string staffClassId)
            {
                DataModel.StaffInstance instance = m_Source.inventory.GetStaffInstance(staffClassId);
                return instance != null ? new StaffInstance(instance) : null;
            }

            /// <summary>
            /// Pays the hiring price (the class's soft-currency cost less the staff-hiring community gift,
            /// rounded as the coach view shows it) and starts the negotiation: the new member is hiring until now + negociationTime.
            /// </summary>
            public StaffInstance HireStaff(StaffClass staffClass, DateTime now, bool free)
            {
                DataModel.StaffClass source = staffClass._source;
                float reduction = CommunityGiftManager.Instance.GetPriceReductionBonus(DataModel.CommunityGift.CommunityGiftType.WeekStaffHiringPrice, source.category, DataModel.TrainingCategory.TRAINING_CATEGORY_UNDEFINED, true);
                int cost = global::Util.Round(source.softCurrencyCost * (1 - reduction));
                if (!SpendSC(cost, free))
                {
                    return null;
                }
                double start = UnixTime.From(now);
                DataModel.StaffInstance instance = new DataModel.StaffInstance();
                instance.staffClassId = source.staffClassId;
                instance.staffInstanceId = Guid.NewGuid().ToString("N");
                instance.category = source.category;
                instance.level = source.level;
                instance.status = DataModel.StaffInstance.Status.Hiring;
                instance.hiringStartTime = start;
                instance.hiringEndTime = start + source.negociationTime;
                m_Source.inventory.AddStaffInstance(instance);
                return new StaffInstance(instance);
            }

            /// <summary>
            /// Pays the hard currency for the time left and makes the member hired now.
            /// </summary>
            public bool SpeedUpHireStaff(StaffInstance staffInstance, bool free)
            {
                if (!SpendHC(staffInstance.CalculateSpeedUpHiringCost(), free))
                {
                    return false;
                }
                staffInstance._source.hiringEndTime = Math.Min(staffInstance._source.hiringEndTime, UnixTime.Now);
                staffInstance._source.status = DataModel.StaffInstance.Status.Hired;
                return true;
            }

            /// <summary>
            /// Pays the salary (salaryPercent percent of the class's soft-currency cost) and hires the
            /// member again.
            /// </summary>
            public bool ExtendStaffContract(StaffInstance staffInstance, bool free)
            {
                DataModel.StaffClass source = staffInstance.staffClass._source;
                int salary = global::Util.Round(source.softCurrencyCost * source.salaryPercent / 100f);
                if (!SpendSC(salary, free))
                {
                    return false;
                }
                staffInstance._source.status = DataModel.StaffInstance.Status.Hired;
                return true;
            }
            #endregion

            #region Trainings
            /// <summary>
            /// A training needs a free training slot (trainings past their end are completed first) and
            /// the class's experience level; unless free it is paid in soft currency. It then runs from
            /// now for the class's duration.
            /// </summary>
            public CanStartTrainingResult StartTraining(TrainingClass trainingClass, DateTime now, bool free)
            {
                DataModel.TrainingClass source = trainingClass._source;
                foreach (DataModel.TrainingInstance training in m_Source.inventory.inventoryTrainings)
                {
                    new TrainingInstance(training).UpdateStatus();
                }
                if (m_Source.inventory.freeTrainingSlotCount == 0)
                {
                    return CanStartTrainingResult.NoFreeTrainingSlot;
                }
                if (m_Source.currency.experienceLevel < source.requiredExperienceLevel)
                {
                    return CanStartTrainingResult.ExperienceLevelTooLow;
                }
                if (!SpendSC(source.softCurrencyCost, free))
                {
                    return CanStartTrainingResult.NotEnoughSoftCurrency;
                }
                double start = UnixTime.From(now);
                DataModel.TrainingInstance instance = new DataModel.TrainingInstance();
                instance.trainingClassId = source.trainingClassId;
                instance.trainingInstanceId = Guid.NewGuid().ToString("N");
                instance.category = source.category;
                instance.status = DataModel.TrainingInstance.Status.InProgress;
                instance.startTime = start;
                instance.endTime = start + source.duration;
                m_Source.inventory.AddTrainingInstance(instance);
                return CanStartTrainingResult.Success;
            }

            /// <summary>
            /// Pays the hard currency for the time left and completes the training now
            /// (GEVENT_TRAINING_COMPLETE).
            /// </summary>
            public bool SpeedUpTraining(TrainingInstance trainingInstance, bool free)
            {
                if (!SpendHC(trainingInstance.CalculateSpeedUpCost(), free))
                {
                    return false;
                }
                trainingInstance._source.endTime = Math.Min(trainingInstance._source.endTime, UnixTime.Now);
                trainingInstance._source.status = DataModel.TrainingInstance.Status.Completed;
                GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_TRAINING_COMPLETE, true);
                return true;
            }

            /// <summary>
            /// Of the trainings of that type, the one whose class has the highest level; null when none.
            /// </summary>
            public TrainingInstance GetBestLevelTrainingInstance(string trainingTypeId)
            {
                TrainingInstance best = null;
                int bestLevel = int.MinValue;
                foreach (DataModel.TrainingInstance instance in m_Source.inventory.inventoryTrainings)
                {
                    TrainingClass trainingClass = TrainingClass.GetById(instance.trainingClassId);
                    if (trainingClass != null && trainingClass.trainingTypeId == trainingTypeId && trainingClass.level > bestLevel)
                    {
                        best = new TrainingInstance(instance);
                        bestLevel = trainingClass.level;
                    }
                }
                return best;
            }
            #endregion

            /// <summary>
            /// Adds tactic cards of a class to the inventory.
            /// </summary>
            public void CollectTactic(string tacticClassId, int amount)
            {
                foreach (DataModel.InitialPlayerParameters.TacticInstance tactic in m_Source.inventory.tacticInstances)
                {
                    if (tactic.tacticClassId == tacticClassId)
                    {
                        tactic.count += amount;
                        return;
                    }
                }
                DataModel.InitialPlayerParameters.TacticInstance collected = new DataModel.InitialPlayerParameters.TacticInstance();
                collected.tacticClassId = tacticClassId;
                collected.count = amount;
                m_Source.inventory.tacticInstances.Add(collected);
            }
        }
    }
}
