/*
 * Holds one gold amount, which the tests zero to halt income.
 */
using UnityEngine;

public class Happiness : MonoBehaviour
{
    public long Final_Fine_Gold;
}
