/*
 * Maps child objects of this transform to per-kind index numbers and passes them to an
 * OwoceController, or sends messages back to the child at a given index. Children are sorted by
 * exact clone name into three lists when owoce is true, or three other lists when it is false.
 * Each method that looks up a child rebuilds these lists first. An index is therefore a child's
 * position among siblings of the same name, in transform order. The controller and the children
 * are kept in step only through these indices, so renaming or reordering children changes what
 * each index points to.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class ChildArray : MonoBehaviour
{
    /// <summary>
    /// Selects which group of three lists UpdateChildArray rebuilds. The other group is left
    /// holding whatever it held before.
    /// </summary>
    public bool owoce;

    public OwoceController owoceControllerLink;

    public List<Transform> jablka;

    public List<Transform> gruszki;

    public List<Transform> czeresnie;

    public List<Transform> marchewka;

    public List<Transform> kapusta;

    public List<Transform> dynia;

    public virtual void Start()
    {
        UpdateChildArray();
    }

    /// <summary>
    /// Scans only direct children and matches names exactly, so a child named "2_13(Clone)" goes to
    /// jablka, while the same name without "(Clone)" or any other name is skipped. The lists are
    /// replaced with new ones on each call, so older references to them are not updated.
    /// </summary>
    public virtual void UpdateChildArray()
    {
        if (owoce)
        {
            jablka = new List<Transform>();
            gruszki = new List<Transform>();
            czeresnie = new List<Transform>();
            foreach (Transform t in transform)
            {
                if (t.gameObject.name == "2_13(Clone)")
                {
                    jablka.Add(t);
                    continue;
                }

                if (t.gameObject.name == "2_14(Clone)")
                {
                    gruszki.Add(t);
                    continue;
                }

                if (t.gameObject.name == "2_15(Clone)")
                {
                    czeresnie.Add(t);
                    continue;
                }
            }
        }
        else
        {
            marchewka = new List<Transform>();
            kapusta = new List<Transform>();
            dynia = new List<Transform>();
            foreach (Transform t in transform)
            {
                if (t.gameObject.name == "4_7(Clone)")
                {
                    marchewka.Add(t);
                    continue;
                }

                if (t.gameObject.name == "4_8(Clone)")
                {
                    kapusta.Add(t);
                    continue;
                }

                if (t.gameObject.name == "4_9(Clone)")
                {
                    dynia.Add(t);
                    continue;
                }
            }
        }
    }

    /// <summary>
    /// Looks t up in the active group and tells the controller to remove that kind at its index.
    /// The names differ per list, so at most one UsunOwoc call happens. A t in no list is ignored.
    /// </summary>
    public virtual void CheckIndex(Transform t)
    {
        UpdateChildArray();
        if (owoce)
        {
            int j, g, c;
            j = jablka.IndexOf(t);
            g = gruszki.IndexOf(t);
            c = czeresnie.IndexOf(t);
            if (j != -1)
                owoceControllerLink.UsunOwoc("jablko", j);
            if (g != -1)
                owoceControllerLink.UsunOwoc("gruszka", g);
            if (c != -1)
                owoceControllerLink.UsunOwoc("czeresnia", c);
        }
        else
        {
            int m, k, d;
            m = marchewka.IndexOf(t);
            k = kapusta.IndexOf(t);
            d = dynia.IndexOf(t);
            if (m != -1)
                owoceControllerLink.UsunOwoc("marchewka", m);
            if (k != -1)
                owoceControllerLink.UsunOwoc("kapusta", k);
            if (d != -1)
                owoceControllerLink.UsunOwoc("dynia", d);
        }
    }

    /// <summary>
    /// Reads only the vegetable lists, which UpdateChildArray refreshes only when owoce is false.
    /// An unknown owoc does nothing, and an index outside the list throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public virtual void SetSuche(int index, string owoc)
    {
        UpdateChildArray();
        if (owoc == "marchewka")
            marchewka[index].gameObject.SendMessage("SetSuche");
        else
            if (owoc == "kapusta")
            kapusta[index].gameObject.SendMessage("SetSuche");
        else
            if (owoc == "dynia")
            dynia[index].gameObject.SendMessage("SetSuche");
    }

    /// <summary>
    /// Same lookup as SetSuche, but the child receives a SetNiepodlane message instead.
    /// </summary>
    public virtual void SetNiepodlane(int index, string owoc)
    {
        UpdateChildArray();
        if (owoc == "marchewka")
            marchewka[index].gameObject.SendMessage("SetNiepodlane");
        else
            if (owoc == "kapusta")
            kapusta[index].gameObject.SendMessage("SetNiepodlane");
        else
            if (owoc == "dynia")
            dynia[index].gameObject.SendMessage("SetNiepodlane");
    }

    /// <summary>
    /// With owoce true, the clicked t sits one level below a listed child, so its parent is looked
    /// up. The controller gets EdytujOwoc2, and the same parent is told to DisableOwoc with t. With
    /// owoce false, t itself is looked up and only EdytujOwoc is called.
    /// </summary>
    public virtual void CheckIndexEdit(Transform t)
    {
        UpdateChildArray();
        if (owoce)
        {
            int j, g, c;
            j = jablka.IndexOf(t.parent);
            g = gruszki.IndexOf(t.parent);
            c = czeresnie.IndexOf(t.parent);
            if (j != -1)
            {
                owoceControllerLink.EdytujOwoc2("jablko", j);
                DisableOwoc(j, t, "jablko");
            }

            if (g != -1)
            {
                owoceControllerLink.EdytujOwoc2("gruszka", g);
                DisableOwoc(g, t, "gruszka");
            }

            if (c != -1)
            {
                owoceControllerLink.EdytujOwoc2("czeresnia", c);
                DisableOwoc(c, t, "czeresnia");
            }
        }
        else
        {
            int m, k, d;
            m = marchewka.IndexOf(t);
            k = kapusta.IndexOf(t);
            d = dynia.IndexOf(t);
            if (m != -1)
                owoceControllerLink.EdytujOwoc("marchewka", m);
            if (k != -1)
                owoceControllerLink.EdytujOwoc("kapusta", k);
            if (d != -1)
                owoceControllerLink.EdytujOwoc("dynia", d);
        }
    }

    /// <summary>
    /// index picks the child and index2 is sent as index2 - 1, so index2 3 reaches the child's
    /// EnableOwoc handler as 2.
    /// </summary>
    public virtual void EnableOwoc(int index, int index2, string owoc)
    {
        UpdateChildArray();
        if (owoc == "jablko")
            jablka[index].gameObject.SendMessage("EnableOwoc", index2 - 1);
        else
            if (owoc == "gruszka")
            gruszki[index].gameObject.SendMessage("EnableOwoc", index2 - 1);
        else
            if (owoc == "czeresnia")
            czeresnie[index].gameObject.SendMessage("EnableOwoc", index2 - 1);
    }

    /// <summary>
    /// Passes the Transform t as the message argument; CheckIndexEdit calls this with the object
    /// that was clicked below the listed child.
    /// </summary>
    public virtual void DisableOwoc(int index, Transform t, string owoc)
    {
        UpdateChildArray();
        if (owoc == "jablko")
            jablka[index].gameObject.SendMessage("DisableOwoc", t);
        else
            if (owoc == "gruszka")
            gruszki[index].gameObject.SendMessage("DisableOwoc", t);
        else
            if (owoc == "czeresnia")
            czeresnie[index].gameObject.SendMessage("DisableOwoc", t);
    }

    /// <summary>
    /// Each flag w0, w1, w2 that equals 1 sends EnableWarzywo for slot 0, 1 or 2, and any other
    /// value sends nothing, so this only turns slots on. For example, w0=1, w1=0, w2=1 enables
    /// slots 0 and 2.
    /// </summary>
    public virtual void UpdateWarzywa(int index, int index2, int w0, int w1, int w2, string owoc)
    {
        UpdateChildArray();
        if (owoc == "marchewka")
        {
            if (w0 == 1)
                marchewka[index].gameObject.SendMessage("EnableWarzywo", (object)0);
            if (w1 == 1)
                marchewka[index].gameObject.SendMessage("EnableWarzywo", 1);
            if (w2 == 1)
                marchewka[index].gameObject.SendMessage("EnableWarzywo", 2);
        }
        else
            if (owoc == "kapusta")
        {
            if (w0 == 1)
                kapusta[index].gameObject.SendMessage("EnableWarzywo", (object)0);
            if (w1 == 1)
                kapusta[index].gameObject.SendMessage("EnableWarzywo", 1);
            if (w2 == 1)
                kapusta[index].gameObject.SendMessage("EnableWarzywo", 2);
        }
        else
            if (owoc == "dynia")
        {
            if (w0 == 1)
                dynia[index].gameObject.SendMessage("EnableWarzywo", (object)0);
            if (w1 == 1)
                dynia[index].gameObject.SendMessage("EnableWarzywo", 1);
            if (w2 == 1)
                dynia[index].gameObject.SendMessage("EnableWarzywo", 2);
        }
    }

    /// <summary>
    /// Unlike CheckIndex, this does not test owoce and always searches the vegetable lists, passing
    /// the matching kind and index to Naworzenie.
    /// </summary>
    public virtual void CheckIndexNaworzenie(Transform t)
    {
        UpdateChildArray();
        int m, k, d;
        m = marchewka.IndexOf(t);
        k = kapusta.IndexOf(t);
        d = dynia.IndexOf(t);
        if (m != -1)
            owoceControllerLink.Naworzenie("marchewka", m);
        if (k != -1)
            owoceControllerLink.Naworzenie("kapusta", k);
        if (d != -1)
            owoceControllerLink.Naworzenie("dynia", d);
    }

    /// <summary>
    /// Same vegetable-only lookup as CheckIndexNaworzenie, reported to the controller's Podlewanie.
    /// </summary>
    public virtual void CheckIndexPodlewanie(Transform t)
    {
        UpdateChildArray();
        int m, k, d;
        m = marchewka.IndexOf(t);
        k = kapusta.IndexOf(t);
        d = dynia.IndexOf(t);
        if (m != -1)
            owoceControllerLink.Podlewanie("marchewka", m);
        if (k != -1)
            owoceControllerLink.Podlewanie("kapusta", k);
        if (d != -1)
            owoceControllerLink.Podlewanie("dynia", d);
    }

    /// <summary>
    /// Clears slots 0, 1 and 2 on the matching child, then reports the kind and index to the
    /// controller's Przekop.
    /// </summary>
    public virtual void CheckIndexPrzekop(Transform t)
    {
        UpdateChildArray();
        int m, k, d;
        m = marchewka.IndexOf(t);
        k = kapusta.IndexOf(t);
        d = dynia.IndexOf(t);
        if (m != -1)
        {
            marchewka[m].gameObject.SendMessage("DisableWarzywoIndex", (object)0);
            marchewka[m].gameObject.SendMessage("DisableWarzywoIndex", 1);
            marchewka[m].gameObject.SendMessage("DisableWarzywoIndex", 2);
            owoceControllerLink.Przekop("marchewka", m);
        }

        if (k != -1)
        {
            kapusta[k].gameObject.SendMessage("DisableWarzywoIndex", (object)0);
            kapusta[k].gameObject.SendMessage("DisableWarzywoIndex", 1);
            kapusta[k].gameObject.SendMessage("DisableWarzywoIndex", 2);
            owoceControllerLink.Przekop("kapusta", k);
        }

        if (d != -1)
        {
            dynia[d].gameObject.SendMessage("DisableWarzywoIndex", (object)0);
            dynia[d].gameObject.SendMessage("DisableWarzywoIndex", 1);
            dynia[d].gameObject.SendMessage("DisableWarzywoIndex", 2);
            owoceControllerLink.Przekop("dynia", d);
        }
    }

    /// <summary>
    /// t is a slot object under a vegetable child, so its parent is what gets looked up.
    /// </summary>
    public virtual void CheckIndexPodniesWarzywo(Transform t)
    {
        UpdateChildArray();
        int m, k, d, indexWarzywa;
        m = marchewka.IndexOf(t.parent);
        k = kapusta.IndexOf(t.parent);
        d = dynia.IndexOf(t.parent);
        // The slot number is the first character of t's name, so a name starting "2" gives 2. This
        // runs before any match check, so a name not starting with a digit throws FormatException,
        // and an empty name throws ArgumentOutOfRangeException.
        indexWarzywa = int.Parse(t.name.Substring(0, 1));
        if (m != -1)
        {
            // Hides that slot on the child first, then tells the controller which slot was taken.
            marchewka[m].gameObject.SendMessage("DisableWarzywoIndex", indexWarzywa);
            owoceControllerLink.PodniesWarzywo("marchewka", m, indexWarzywa);
        }

        if (k != -1)
        {
            kapusta[k].gameObject.SendMessage("DisableWarzywoIndex", indexWarzywa);
            owoceControllerLink.PodniesWarzywo("kapusta", k, indexWarzywa);
        }

        if (d != -1)
        {
            dynia[d].gameObject.SendMessage("DisableWarzywoIndex", indexWarzywa);
            owoceControllerLink.PodniesWarzywo("dynia", d, indexWarzywa);
        }
    }

    public virtual void Main()
    {
    }
}
