/*
 * Shows a unit as text: SetHUD writes its name and current HP, SetHP just the HP number.
 */
using UnityEngine;
using UnityEngine.UI;

public class BattleHUD : MonoBehaviour {
  public Text nameText;
  public Text hpText;

  public void SetHUD(Unit unit) {
    nameText.text = unit.unitName;
    SetHP(unit.currentHP);
  }

  public void SetHP(int hp) {
    hpText.text = hp.ToString();
  }
}
