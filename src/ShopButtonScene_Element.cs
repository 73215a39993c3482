/*
 * Shows one product's cached price on a UI Text and buys it through ShopItem.
 */
using UnityEngine.UI;
using UnityEngine;
public class ShopButtonScene_Element : Shop
{
    //按钮渲染脚本
    public ProductName productName;//领取什么产品
    public Text ShopButtonScene_PriceText;//价格
    private void Start()
    {
        // Throws if Shop has not filled prices yet.
        ShopButtonScene_PriceText.text = prices[(int)productName];//加载价格  
    }
    public void ShopItem()
    {
        ShopItemProduct(productName.ToString());
    }
}
