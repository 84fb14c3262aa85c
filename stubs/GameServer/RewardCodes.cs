// Stand-in for the game's server: the table of reward codes it ships (get_code_reward). Tests add their own with
// GameServer.AddCode.
using System;

namespace LorriTra.Stubs.GameServer
{
    public static class RewardCodes
    {
        public static RewardCode[] Shipped() => new[]
        {
            new RewardCode("WELCOME", new DateTime(2099, 12, 31, 0, 0, 0, DateTimeKind.Utc), 1000,
                RewardCode.Row("CREDIT_HC", "50"),
                RewardCode.Row("CREDIT_SC", "5000")),
            new RewardCode("ENERGY", new DateTime(2099, 12, 31, 0, 0, 0, DateTimeKind.Utc), 1000,
                RewardCode.Row("CREDIT_ENERGY", "20"),
                RewardCode.Row("CREDIT_ENERGY_RELOAD", "2"),
                RewardCode.Row("CREDIT_UNLIMITED_ENERGY", "3")),
            new RewardCode("LEVELUP", new DateTime(2099, 12, 31, 0, 0, 0, DateTimeKind.Utc), 1000,
                RewardCode.Row("CREDIT_XP", "100"),
                RewardCode.Row("SET_XP_LEVEL", "5")),
            new RewardCode("SALE", new DateTime(2099, 12, 31, 0, 0, 0, DateTimeKind.Utc), 1000,
                RewardCode.Row("DISCOUNT_STAFF", "50", "24", "Coach"),
                RewardCode.Row("DISCOUNT_TRAINING_ALL", "30", "1.5")),
            new RewardCode("SUMMER2019", new DateTime(2019, 9, 1, 0, 0, 0, DateTimeKind.Utc), 1000,
                RewardCode.Row("CREDIT_HC", "20")),
            new RewardCode("LASTONE", new DateTime(2099, 12, 31, 0, 0, 0, DateTimeKind.Utc), 0,
                RewardCode.Row("CREDIT_SC", "1000")),
        };
    }
}
