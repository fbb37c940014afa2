/*
 * On Start, fills the static wynik array with a random order of the numbers 0 to 8. It draws each
 * value from a shrinking list without replacement, so each value appears exactly once, and other
 * classes index it by level.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class LosujPuzzle : MonoBehaviour
{
    List<int> liczby;
    static public int[] wynik;
    // Use this for initialization
    public void Start()
    {
        liczby = new List<int>();
        liczby.Add(0);
        liczby.Add(1);
        liczby.Add(2);
        liczby.Add(3);
        liczby.Add(4);
        liczby.Add(5);
        liczby.Add(6);
        liczby.Add(7);
        liczby.Add(8);
        wynik = new int[9];
        for (int i = 0; i < 9; i++)
        {
            int temp_index = UnityEngine.Random.Range(0, liczby.Count);
            wynik[i] = liczby[temp_index];
            liczby.RemoveAt(temp_index);

        }
    }
}
