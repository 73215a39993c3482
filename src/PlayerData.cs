using System.Linq;
using UnityEngine;

//玩家数据, 存在PlayerPrefs里
public class PlayerData
{
    public static readonly PlayerData Instance = new PlayerData();
    public enum ItemType { Jewel, Strength, Coin, Shield }

    public void AddItemNum(ItemType itemType, int num) =>
        PlayerPrefs.SetInt(itemType.ToString(), PlayerPrefs.GetInt(itemType.ToString()) + num);
    public void SetForeverDoubleCoin(int state) => PlayerPrefs.SetInt("ForeverDoubleCoin", state);
    public void SetAoteBrotherState(bool isOwn) => PlayerPrefs.SetInt("AoteBrother", isOwn ? 1 : 0);
    //已拥有角色的id, 角色种类1到5
    public int[] GetModelState() =>
        Enumerable.Range(1, 5).Select(type => PlayerPrefs.GetInt("Model" + type)).Where(id => id != 0).ToArray();
    public void UpdateModelState(int id) => PlayerPrefs.SetInt("Model" + IDTool.GetModelType(id), id);
}
