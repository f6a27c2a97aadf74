using UnityEngine;

public class Unit : MonoBehaviour {
  public string unitName;
  public int damage;
  public int maxHP;
  public int currentHP;

  // True when the hit leaves the unit at 0 HP or below.
  public bool TakeDamage(int dmg) {
    currentHP -= dmg;
    return currentHP <= 0;
  }

  public void Heal(int amount) {
    currentHP += amount;
    if(currentHP > maxHP) {
      currentHP = maxHP;
    }
  }
}
