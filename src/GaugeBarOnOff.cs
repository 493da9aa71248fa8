/*
 * Shows and hides a gauge bar object through a static instance, keeping the first one created, and
 * can reset EditGauge's current gauge to zero.
 */
using UnityEngine;

public class GaugeBarOnOff : MonoBehaviour
{
    public static GaugeBarOnOff instance;

    public GameObject GaugeBar;

    public bool isShowing;

    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }

    // Use this for initialization
    private void Start()
    {
    }

    public void ToggleGaugeBar()
    {
        // OnGaugeBar and OffGaugeBar leave isShowing unchanged, so a toggle flips the flag and not
        // the bar's actual state.
        isShowing = !isShowing;
        GaugeBar.SetActive(isShowing);
    }

    public void OnGaugeBar()
    {
        GaugeBar.SetActive(true);
    }

    public void OffGaugeBar()
    {
        GaugeBar.SetActive(false);
    }

    public void GaugeBarInitialize()
    {
        EditGauge.instance.nowGauge = 0f;
    }

    private void Update()
    {
    }
}
