public class ThreeStarControllor
{
    public static void BuyPassGiftCall()
    {
        PlayerData.Instance.AddItemNum(PlayerData.ItemType.Jewel, 60);
    }
}
