/*
 * Tracks the run's distance score, enemy points and coin total, mirrors them into HUD texts, and
 * persists best distance, best stage, coins and bomb count through PlayerPrefs. Other scripts
 * reach it through the static instance set in Awake. Each frame it grows the distance and
 * recomputes an average speed. Coin amounts are read from PlayerPrefs, changed and written back at
 * once, so the stored value, not a field, is the running total.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ScoreManager : MonoBehaviour {

   public static ScoreManager instance;

   public float speedSec = 2f;

   public float starcoin_float;

   public float saveCoin_float;

   //Map Distance
   //distance = HUD_distance
   public float distance;

   public float saveScore_Coin;

   public float bestScore_Distance;

   //Top Record
   public Text HUD_Retry_BestStage;
   //If i Die, HUD display HUD_BestScore
   public Text HUD_bestScore;
   public Text StarCoinHUD;
   public Text distanceHUD;
   public Text SpeedSec;
   public float currentStarCoin;
   public Text Restart_StageLevel;
   public float currentDistance;
   public Text Restart_Score;
   //Check if Coworkers hit Enemy, get point.
   public float pointOfEnemy;
   public Text HUD_pointOfEnemy;
   public int BM_item03_Bomb;
   public Text HUD_bm_item03_Bomb;

   public bool distanceCheck = true;

   void Awake()
   {
      // Only the first ScoreManager to wake becomes the shared instance; later ones still run but
      // are not reachable through it.
      if (instance == null)
      {
         instance = this;
      }
   }

   //If you push item03_Bomb button, then "You have 1~5" Effect.
   public void Bm_Item03_BombCount()
   {
      BM_item03_Bomb = PlayerPrefs.GetInt("item03(Bomb)has_value");
      HUD_bm_item03_Bomb.text = "x " + string.Format("{0:#,##0}", BM_item03_Bomb);
   }
   /// <summary>
   /// Flashes the bomb count text red and white three times, 0.2 seconds per flash, ending on
   /// white.
   /// </summary>
   public IEnumerator ScoreManager_YourStarTextColorChange()
   {
      int repeat = 0;
      while (repeat < 3)
      {
         yield return new WaitForSeconds(0.1f);
         HUD_bm_item03_Bomb.color = Color.red;
         yield return new WaitForSeconds(0.1f);
         HUD_bm_item03_Bomb.color = Color.white;
         repeat++;
      }
   }

   public void CurrentStage()
   {
      int number = LevelManager.instance.StageNumber;
      Restart_StageLevel.text = "STAGE : " + string.Format("{0:#,##0}", number);
   }

   public void CurrentDistanceAdd()
   {
      Restart_Score.text = "SCORE : " + string.Format("{0:#,##0}", distance);
   }

   public void CoinAdd(int score)
   {
      int coinType = PlayerPrefs.GetInt("Reward_CoinType");
      float coin = PlayerPrefs.GetFloat("SaveCoin");
      // The reward coin type multiplies every gain. A missing key reads as 0, so the total stays
      // unchanged until that key is set.
      coin += (score * coinType);
      PlayerPrefs.SetFloat("SaveCoin", coin);
      StarCoinHUD.text = string.Format("{0:#,##0}", coin);
   }

   /// <summary>
   /// Adds the amount as is, with no coin type multiplier and no HUD update.
   /// </summary>
   public void CoinAdd_Adward(int score)
   {
      float coin = PlayerPrefs.GetFloat("SaveCoin");
      coin += score;
      PlayerPrefs.SetFloat("SaveCoin", coin);      
   }

   public void EnemyPointAdd(float score)
   {
      pointOfEnemy += score;
   }

   public void SpeedSecCalculator()
   {
      // Average distance per second since the scene loaded; for example, 600 after 30 seconds
      // gives 20.
      speedSec = distance / Time.timeSinceLevelLoad;
      SpeedSec.text = string.Format("{0:#,##0}", speedSec) + "km /sec";
   }

   public void AddDistance()
   {
      if (PlayerControl.instance.activePlayer && distanceCheck)
      {
         // This is a per-frame step not scaled by delta time: at wholeSpeed 1 each frame adds
         // 0.36, so the total grows with the number of frames.
         distance += 0.2f + PlayerControl.instance.wholeSpeed * 0.16f;
         distanceHUD.text = string.Format("{0:#,##0}", distance);
      }
   }

   public void SaveBestScore()
   {
      // On a first run the stored best comes from the serialized field rather than this run's
      // distance; after that, only a larger distance replaces it.
      if (!PlayerPrefs.HasKey("BestScore"))
      {
         PlayerPrefs.SetFloat("BestScore", bestScore_Distance);
      }
      else if (distance > PlayerPrefs.GetFloat("BestScore"))
      {
         PlayerPrefs.SetFloat("BestScore", distance);
      }
      HUD_bestScore.text = "(Your Best :  " + string.Format("{0:#,###0}", PlayerPrefs.GetFloat("BestScore")) + ")";
   }

   public void SaveBestStage()
   {
      if (LevelManager.instance.StageNumber > PlayerPrefs.GetInt("StageNumber"))
      {
         PlayerPrefs.SetInt("StageNumber", LevelManager.instance.StageNumber);
      }
      HUD_Retry_BestStage.text = "(Your Best :  " + string.Format("{0:#,###0}", PlayerPrefs.GetInt("StageNumber")) + ")";
   }

   public void SaveCoin()
   {
      // A first run stores starcoin_float as the total; later runs add it to the saved total.
      if (!PlayerPrefs.HasKey("SaveCoin"))
      {
         PlayerPrefs.SetFloat("SaveCoin", starcoin_float);
      }
      else
      {
         currentStarCoin = PlayerPrefs.GetFloat("SaveCoin");
         currentStarCoin += starcoin_float;
         PlayerPrefs.SetFloat("SaveCoin", currentStarCoin);
      }
      StarCoinHUD.text = string.Format("{0:#,###0}", PlayerPrefs.GetFloat("SaveCoin"));
   }

   public void EnemyPointInitialize()
   {
      HUD_pointOfEnemy.text = "_" + string.Format("{0:#,###0}", pointOfEnemy) + "_";
   }

   public void LoadBestScore()
   {
      distanceHUD.text = PlayerPrefs.GetFloat("BestScore").ToString() + "Km";

   }

   void Start()
   {
      SaveBestScore();
      SaveCoin();
      EnemyPointInitialize();
      Bm_Item03_BombCount();
   }

   // Update is called once per frame
   void Update()
   {
      AddDistance();
      SpeedSecCalculator();
   }
}
