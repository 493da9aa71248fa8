/*
 * Runs the shop: reads the coin total and item levels from PlayerPrefs, sells three items against
 * that total, and redraws the shop texts every frame. Each purchase checks the cached yourStar,
 * subtracts the price, writes the new total to SaveCoin, stores the item's new level and plays a
 * short text flash; a refused purchase flashes a warning instead. Start or Refresh_Coin_Item must
 * have run before buying, since purchases compare against the cache and not against PlayerPrefs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ShopManager : MonoBehaviour
{

    public static ShopManager instance;

    public float initializeCoin;
    private float yourStar;
    //Display
    public Text HUD_yourStar;


    public float item01_value_Missile_Purchase;
    public float item01_value_Missile_Purchase_Bullet_Time;
    public float BulletShutTime;
    public Text HUD_item01_Missile_Purchase;
    public Text HUD_item01_CurrentBulletTime;

    public float item02_value_PowerMissile_Purchase = 1000f;
    public Text HUD_item02_PowerMissile_Purchase;
    public Image icon01;
    public Image icon02;

    public float item03_value_Bomb_Purchase = 100f;
    public Text HUD_item03_Bomb_Purchase;
    public int BombCount;
    public Text HUD_item03_Bomb_Has_Value;


    // Use this for initialization
    void Awake()
    {
        // Only the first ShopManager to wake becomes the shared instance.
        if (instance == null)
        {
            instance = this;
        }
    }

    void Start()
    {

        // Seeds SaveCoin with initializeCoin on a first run, before yourStar is read from it.
        SaveCoin();
        yourStar = PlayerPrefs.GetFloat("SaveCoin");
        item01_value_Missile_Purchase_Bullet_Time = PlayerPrefs.GetFloat("BulletShutTime");
        Item01Level();
        Item03Level();
    }


    /// <summary>
    /// Reloads the same values Start does; call it after SaveCoin or BulletShutTime change outside
    /// this class so purchases compare against the current total.
    /// </summary>
    public void Refresh_Coin_Item()
    {
        yourStar = PlayerPrefs.GetFloat("SaveCoin");
        item01_value_Missile_Purchase_Bullet_Time = PlayerPrefs.GetFloat("BulletShutTime");
        Item01Level();
        Item03Level();
    }

    public void SaveCoin()
    {
        if (!PlayerPrefs.HasKey("SaveCoin"))
        {
            PlayerPrefs.SetFloat("SaveCoin", initializeCoin);
        }
    }

    // Warn If I can't afford to buy item.
    public IEnumerator YourStarTextColorChange()
    {
        // Three red-then-yellow flashes of 0.2 seconds each, after the blocked-click sound.
        int repeat = 0;

        SoundManager_ExitSpace2016.instance.Click_Block_PlaySound();

        while (repeat < 3)
        {
            yield return new WaitForSeconds(0.1f);
            HUD_yourStar.color = Color.red;
            yield return new WaitForSeconds(0.1f);
            HUD_yourStar.color = Color.yellow;
            repeat++;
        }
    }

    public IEnumerator YourStarTextColorChange_Purchase()
    {
        int repeat = 0;

        SoundManager_ExitSpace2016.instance.Click_PlaySound();

        // Runs once: a single green flash back to yellow over 0.2 seconds.
        while (repeat < 1)
        {
            yield return new WaitForSeconds(0.1f);
            HUD_yourStar.color = Color.green;
            yield return new WaitForSeconds(0.1f);
            HUD_yourStar.color = Color.yellow;
            repeat++;
        }
    }

    public IEnumerator Warning_item03_Bomb_MaxValue()
    {
        int repeat = 0;

        SoundManager_ExitSpace2016.instance.Click_Block_PlaySound();

        // Three red-then-gray flashes on the bomb count text.
        while (repeat < 3)
        {
            yield return new WaitForSeconds(0.1f);
            HUD_item03_Bomb_Has_Value.color = Color.red;
            yield return new WaitForSeconds(0.1f);
            HUD_item03_Bomb_Has_Value.color = Color.gray;
            repeat++;
        }
    }

    public void Item01Level()
    {
        // First-run defaults: a price of 100 and a bullet time of 5 seconds.
        if (!PlayerPrefs.HasKey("item01_Price"))
        {
            PlayerPrefs.SetFloat("item01_Price", 100f);
        }
        item01_value_Missile_Purchase = PlayerPrefs.GetFloat("item01_Price");

        if (!PlayerPrefs.HasKey("BulletShutTime"))
        {
            PlayerPrefs.SetFloat("BulletShutTime", 5f);
        }
        BulletShutTime = PlayerPrefs.GetFloat("BulletShutTime");
    }

    public void Item03Level()
    {
        // With no saved count, the serialized BombCount becomes the stored starting count.
        if (!PlayerPrefs.HasKey("item03(Bomb)has_value"))
        {
            PlayerPrefs.SetInt("item03(Bomb)has_value", BombCount);
        }
        BombCount = PlayerPrefs.GetInt("item03(Bomb)has_value");
    }

    public void Fuc_Item01_Missile_Purchase()
    {
        if (yourStar >= item01_value_Missile_Purchase)
        {
            item01_value_Missile_Purchase_Bullet_Time = PlayerPrefs.GetFloat("BulletShutTime");
            // Each purchase adds 0.2 seconds and raises the price by 200. From the defaults, the
            // first buy costs 100 and gives 5.2; the second costs 300 and gives 5.4.
            item01_value_Missile_Purchase_Bullet_Time += 0.2f;
            PlayerPrefs.SetFloat("BulletShutTime", item01_value_Missile_Purchase_Bullet_Time);

            yourStar -= item01_value_Missile_Purchase;
            PlayerPrefs.SetFloat("SaveCoin", yourStar);

            item01_value_Missile_Purchase += 200f;
            PlayerPrefs.SetFloat("item01_Price", item01_value_Missile_Purchase);
            StartCoroutine("YourStarTextColorChange_Purchase");
        }
        else
        {
            StartCoroutine("YourStarTextColorChange");
        }
    }

    public void Fuc_Item02_PowerMissile_Purchase()
    {
        if (yourStar >= item02_value_PowerMissile_Purchase)
        {
            yourStar -= item02_value_PowerMissile_Purchase;
            PlayerPrefs.SetFloat("SaveCoin", yourStar);
            // A one-time purchase: the button is disabled, the icons are grayed and BulletType is
            // set to 1, and nothing in this class re-enables them.
            ButtonDisableCheck.instance.item02Button.interactable = false;
            icon01.color = Color.gray;
            icon02.color = Color.gray;

            PlayerPrefs.SetInt("BulletType", 1);
            StartCoroutine("YourStarTextColorChange_Purchase");
        }
        else
        {
            StartCoroutine("YourStarTextColorChange");
        }
    }

    public void Fuc_Item03_Bomb_Purchase()
    {
        int bombHasValue = PlayerPrefs.GetInt("item03(Bomb)has_value");
        if (yourStar >= item03_value_Bomb_Purchase)
        {
            // The cap of 5 is checked against the stored count, while the increment uses the
            // BombCount field, which Item03Level last loaded from the same key.
            if (bombHasValue < 5)
            {
                yourStar -= item03_value_Bomb_Purchase;
                PlayerPrefs.SetFloat("SaveCoin", yourStar);
                StartCoroutine("YourStarTextColorChange_Purchase");

                BombCount += 1;
                PlayerPrefs.SetInt("item03(Bomb)has_value", BombCount);
            }
            else
            {
                StartCoroutine("Warning_item03_Bomb_MaxValue");
            }
        }
        else
        {
            StartCoroutine("YourStarTextColorChange");
        }
    }

    void HUD_Display()
    {
        HUD_yourStar.text = string.Format("{0:#,##0}", PlayerPrefs.GetFloat("SaveCoin"));
        HUD_item01_Missile_Purchase.text = string.Format("{0:#,##0}", item01_value_Missile_Purchase);
        // N1 shows one decimal place, so 5 appears as 5.0 and 5.2 as 5.2.
        HUD_item01_CurrentBulletTime.text = "+ " + string.Format("{0:N1}", PlayerPrefs.GetFloat("BulletShutTime")) + " SEC";

        HUD_item02_PowerMissile_Purchase.text = string.Format("{0:#,##0}", item02_value_PowerMissile_Purchase);

        HUD_item03_Bomb_Purchase.text = string.Format("{0:#,##0}", item03_value_Bomb_Purchase);
        HUD_item03_Bomb_Has_Value.text = "(" + string.Format("{0:#,##0}", PlayerPrefs.GetInt("item03(Bomb)has_value")) + " EA)";

    }

    // Update is called once per frame
    void Update()
    {
        // Redrawing every frame keeps the texts in step with PlayerPrefs changes without an
        // explicit refresh.
        HUD_Display();
    }
}
