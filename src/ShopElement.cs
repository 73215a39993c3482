/*
 * Same role as ShopButtonScene_Element, showing the price on an EasyFontTextMesh at size 20.
 */
using UnityEngine;

internal sealed class ShopElement : Shop
{
    public ProductName productName;
    const int fontSize = 20;
    private void Start()
    {
        priceText.Size = fontSize;
        priceText.text = prices[(int)productName];
    }
    public void ShopItem() =>
        ShopItemProduct(productName.ToString());
}
