/*
 * Defines fourteen named product identifiers, each bound to a fixed integer.
 */
namespace Idler.RunTime.Controllers.IAPController
{
    public enum ProductName
    {
        /// <summary>
        /// Explicit values 0 through 13 stay unchanged if members are reordered, but a new member
        /// needs an unused number.
        /// </summary>
        diamondPack01 = 0,
        diamondPack02 = 1,
        doubleGoldPack01 = 2,
        energyPack01 = 3,
        goldPack01 = 4,
        limitedOfferPack01 = 5,
        rolePack01 = 6,
        newPlayerPack01 = 7,
        threeStarPack01 = 8,
        fourStarPack01 = 9,
        fiveStarPack01 = 10,
        fullUpgradePack01 = 11,
        levelGiftPack01 = 12,
        shieldPack01 = 13,
    }
}
