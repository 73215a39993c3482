public class FourStarControllor
{
    public static void BuyPassGiftCall()
    {
        PlayerData.Instance.AddItemNum(PlayerData.ItemType.Jewel, 120);
    }
}
