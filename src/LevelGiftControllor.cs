public class LevelGiftControllor
{
    public static readonly LevelGiftControllor Instance = new LevelGiftControllor();

    public void GetGiftPayCallBack()
    {
        PlayerData.Instance.AddItemNum(PlayerData.ItemType.Coin, 100000);
    }
}
