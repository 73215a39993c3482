public class PassGiftControllor
{
    //五星礼包
    public static void BuyPassGiftCall()
    {
        PlayerData.Instance.AddItemNum(PlayerData.ItemType.Jewel, 200);
    }
}
