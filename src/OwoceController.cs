using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System;

[System.Serializable]
public class OwoceController : MonoBehaviour {
	public bool farma;
	public List<Owoc> jablka;
	public OwoceContainer jablkaData;
	public List<Owoc> gruszki;
	public OwoceContainer gruszkiData;
	public List<Owoc> czeresnie;
	public OwoceContainer czeresnieData;
	public List<Owoc> marchewka;
	public OwoceContainer marchewkaData;
	public List<Owoc> kapusta;
	public OwoceContainer kapustaData;
	public List<Owoc> dynia;
	public OwoceContainer dyniaData;
	public PlecakContainer spichlerzData;
	public List<int> spichlerz;
	public ChildArray childArrayLink;
	public ChildArray childArrayLink2;
	public int maxIloscPlonow = 3;
	public int iloscPlonow = 1;

	private FileInfo t;

	
	public void Start () {
		jablka = new List<Owoc>();
		gruszki = new List<Owoc>();
		czeresnie = new List<Owoc>();
		marchewka = new List<Owoc>();
		kapusta = new List<Owoc>();
		dynia = new List<Owoc>();
		spichlerz = new List<int>();
		
		jablkaData.Owoce.Clear();
		gruszkiData.Owoce.Clear();
		czeresnieData.Owoce.Clear();
		marchewkaData.Owoce.Clear();
		kapustaData.Owoce.Clear();
		dyniaData.Owoce.Clear();
		spichlerzData.Items.Clear();
		if(MENU.grany_profil != 0){
			StartCoroutine(LoadOwoce(MENU.grany_profil));
			LoadSpichlerz(MENU.grany_profil);
		}
		
	}
	
	public IEnumerator LoadOwoce (int numerProfilu){
		t = new FileInfo(Application.persistentDataPath + "/_DataFiles/profil" + numerProfilu + "_jablka.xml");
		if(t.Exists) {
			#if !UNITY_FLASH
			jablka = new List<Owoc>();
			#endif
			jablkaData = OwoceContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil" + numerProfilu + "_jablka.xml"));
			for(int i = 0; i < jablkaData.Owoce.Count; i++)
			{
				jablka.Add (jablkaData.Owoce[i]);
			}
		}

		t = new FileInfo(Application.persistentDataPath + "/_DataFiles/profil" + numerProfilu + "_gruszki.xml");
		if(t.Exists) {
			#if !UNITY_FLASH
			gruszki = new List<Owoc>();
			#endif
			gruszkiData = OwoceContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil" + numerProfilu + "_gruszki.xml"));
			for(int i = 0; i < gruszkiData.Owoce.Count; i++)
			{
				gruszki.Add(gruszkiData.Owoce[i]);
			}
		}

		t = new FileInfo(Application.persistentDataPath + "/_DataFiles/profil" + numerProfilu + "_czeresnie.xml");
		if(t.Exists) {
			#if !UNITY_FLASH
			czeresnie = new List<Owoc>();
			#endif
			czeresnieData = OwoceContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil" + numerProfilu + "_czeresnie.xml"));
			for(int i = 0; i < czeresnieData.Owoce.Count; i++)
			{
				czeresnie.Add(czeresnieData.Owoce[i]);
			}
		}

		t = new FileInfo(Application.persistentDataPath + "/_DataFiles/profil" + numerProfilu + "_marchewka.xml");
		if(t.Exists) {
			#if !UNITY_FLASH
			marchewka = new List<Owoc>();
			#endif
			marchewkaData = OwoceContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil" + numerProfilu + "_marchewka.xml"));
			for(int i = 0; i < marchewkaData.Owoce.Count; i++)
			{
				marchewka.Add(marchewkaData.Owoce[i]);
			}
		}

		t = new FileInfo(Application.persistentDataPath + "/_DataFiles/profil" + numerProfilu + "_kapusta.xml");
		if(t.Exists) {
			#if !UNITY_FLASH
			kapusta = new List<Owoc>();
			#endif
			kapustaData = OwoceContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil" + numerProfilu + "_kapusta.xml"));
			for(int i = 0; i < kapustaData.Owoce.Count; i++)
			{
				kapusta.Add(kapustaData.Owoce[i]);
			}
		}

		t = new FileInfo(Application.persistentDataPath + "/_DataFiles/profil" + numerProfilu + "_dynia.xml");
		if(t.Exists) {
			#if !UNITY_FLASH
			dynia = new List<Owoc>();
			#endif
			dyniaData = OwoceContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil" + numerProfilu + "_dynia.xml"));
			for(int i = 0; i < dyniaData.Owoce.Count; i++)
			{
				dynia.Add(dyniaData.Owoce[i]);
			}
		}
		
		if(farma){
			yield return new WaitForSeconds(0.4f);
			SprawdzPlony2();
		}
	}
	
	public void LoadSpichlerz(int numerProfilu){
		t = new FileInfo(Application.persistentDataPath + "/_DataFiles/profil" + numerProfilu + "_spichlerz.xml");
		if(t.Exists) {
			#if !UNITY_FLASH
			spichlerz = new List<int>();
			#endif
			spichlerzData = PlecakContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil" + numerProfilu + "_spichlerz.xml"));
			for(int i = 0; i < spichlerzData.Items.Count; i++)
			{
				spichlerz.Add(spichlerzData.Items[i]);
			}
		}
	}

	public void SaveOwoce (int numerProfilu) {
		if(numerProfilu != 0){
			jablkaData.Owoce.Clear();
			for(int i = 0; i < jablka.Count; i++)
			{
				jablkaData.Owoce.Add(jablka[i]);
			}
			jablkaData.Save(Path.Combine(Application.persistentDataPath, "_DataFiles/profil" + numerProfilu + "_jablka.xml"));
		}
		if(numerProfilu != 0){
			gruszkiData.Owoce.Clear();
			for(int i = 0; i < gruszki.Count; i++)
			{
				gruszkiData.Owoce.Add(gruszki[i]);
			}
			gruszkiData.Save(Path.Combine(Application.persistentDataPath, "_DataFiles/profil" + numerProfilu + "_gruszki.xml"));
		}
		if(numerProfilu != 0){
			czeresnieData.Owoce.Clear();
			for(int i = 0; i < czeresnie.Count; i++)
			{
				czeresnieData.Owoce.Add(czeresnie[i]);
			}
			czeresnieData.Save(Path.Combine(Application.persistentDataPath, "_DataFiles/profil" + numerProfilu + "_czeresnie.xml"));
		}
		if(numerProfilu != 0){
			marchewkaData.Owoce.Clear();
			for(int i = 0; i < marchewka.Count; i++)
			{
				marchewkaData.Owoce.Add(marchewka[i]);
			}
			marchewkaData.Save(Path.Combine(Application.persistentDataPath, "_DataFiles/profil" + numerProfilu + "_marchewka.xml"));
		}
		if(numerProfilu != 0){
			kapustaData.Owoce.Clear();
			for(int i = 0; i < kapusta.Count; i++)
			{
				kapustaData.Owoce.Add(kapusta[i]);
			}
			kapustaData.Save(Path.Combine(Application.persistentDataPath, "_DataFiles/profil" + numerProfilu + "_kapusta.xml"));
		}
		if(numerProfilu != 0){
			dyniaData.Owoce.Clear();
			for(int i = 0; i < dynia.Count; i++)
			{
				dyniaData.Owoce.Add(dynia[i]);
			}
			dyniaData.Save(Path.Combine(Application.persistentDataPath, "_DataFiles/profil" + numerProfilu + "_dynia.xml"));
		}
	}
	
	public void SaveSpichlerz(int numerProfilu){
		if(numerProfilu != 0){
			spichlerzData.Items.Clear();
			for(int i = 0; i < spichlerz.Count; i++)
			{
				spichlerzData.Items.Add(spichlerz[i]);
			}
			spichlerzData.Save(Path.Combine(Application.persistentDataPath, "_DataFiles/profil" + numerProfilu + "_spichlerz.xml"));
		}
	}
	
	public void DodajOwoc (string rodzaj, int dzien, int godzina, int wydaneOwoce){
		Owoc temp = new Owoc();
		temp.Rodzaj = rodzaj;
		temp.Dzien = dzien;
		temp.Godzina = godzina;
		temp.WydaneOwoce = wydaneOwoce;
		temp.Kompost = 0;
		temp.DzienKompost = 0;
		temp.GodzinaKompost = 0;
		temp.Niepodlane = 0;
		temp.DzienPodlane = dzien;
		temp.GodzinaPodlane = godzina;
		temp.Suche = 0;
		temp.Warzywo0 = 0;
		temp.Warzywo1 = 0;
		temp.Warzywo2 = 0;
		temp.Konewka = 0;
		if(rodzaj == "jablko"){
			jablka.Add(temp);
			childArrayLink2.UpdateChildArray();
		} else if(rodzaj == "gruszka"){
			gruszki.Add(temp);
			childArrayLink2.UpdateChildArray();
		} else if(rodzaj == "czeresnia"){
			czeresnie.Add(temp);
			childArrayLink2.UpdateChildArray();
		} else if(rodzaj == "marchewka"){
			marchewka.Add(temp);
			childArrayLink.UpdateChildArray();
		} else if(rodzaj == "kapusta"){
			kapusta.Add(temp);
			childArrayLink.UpdateChildArray();
		} else if(rodzaj == "dynia"){
			dynia.Add(temp);
			childArrayLink.UpdateChildArray();
		}
	}
	
	public void UsunOwoc (string rodzaj, int index){
		if(rodzaj == "jablko"){
			jablka.RemoveAt(index);
		} else if(rodzaj == "gruszka"){
			gruszki.RemoveAt(index);
		} else if(rodzaj == "czeresnia"){
			czeresnie.RemoveAt(index);
		} else if(rodzaj == "marchewka"){
			marchewka.RemoveAt(index);
		} else if(rodzaj == "kapusta"){
			kapusta.RemoveAt(index);
		} else if(rodzaj == "dynia"){
			dynia.RemoveAt(index);
		}		
	}
	
	public void EdytujOwoc (string rodzaj, int index){
		Owoc temp = new Owoc();
		temp.Rodzaj = rodzaj;
		temp.Dzien = CzasController.dzienGlobal;
		temp.Godzina = CzasController.godzinaGlobal;
		temp.WydaneOwoce = 0;
		if(rodzaj == "marchewka"){
			marchewka[index] = temp;
		} else if(rodzaj == "kapusta"){
			kapusta[index] = temp;
		} else if(rodzaj == "dynia"){
			dynia[index] = temp;
		}
	}
	
	public void EdytujOwoc2 (string rodzaj, int index){
		Owoc temp = new Owoc();
		temp.Rodzaj = rodzaj;
		temp.Dzien = CzasController.dzienGlobal;
		temp.Godzina = CzasController.godzinaGlobal;
		temp.WydaneOwoce = 0;
		if(rodzaj == "jablko"){
			jablka[index] = temp;
		}else if(rodzaj == "gruszka"){
			gruszki[index] = temp;
		}else if(rodzaj == "czeresnia"){
			czeresnie[index] = temp;
		}
	}
	
	public void SpichlerzAddItem (int item){
		spichlerz.Add(item);
	}
	
	public void SpichlerzRemoveItem (int item){
		spichlerz.RemoveAt(item);
	}
	
	public void SprawdzPlony2(){
		foreach(Owoc owoc in marchewka){
			if(farma){
				if(owoc.Konewka == 1){
					childArrayLink.SetNiepodlane(marchewka.IndexOf(owoc), "marchewka");
				}
				if(owoc.Suche == 1){
					childArrayLink.SetSuche(marchewka.IndexOf(owoc), "marchewka");
				}
				childArrayLink.UpdateWarzywa(marchewka.IndexOf(owoc), owoc.WydaneOwoce, owoc.Warzywo0, owoc.Warzywo1, owoc.Warzywo2, "marchewka");
			}
		}
		foreach(Owoc owoc in kapusta){
			if(farma){
				if(owoc.Konewka == 1){
					childArrayLink.SetNiepodlane(kapusta.IndexOf(owoc), "kapusta");
				}
				if(owoc.Suche == 1){
					childArrayLink.SetSuche(kapusta.IndexOf(owoc), "kapusta");
				}
				childArrayLink.UpdateWarzywa(kapusta.IndexOf(owoc), owoc.WydaneOwoce, owoc.Warzywo0, owoc.Warzywo1, owoc.Warzywo2, "kapusta");
			}
		}
		foreach(Owoc owoc in dynia){
			if(farma){
				if(owoc.Konewka != 0){
					childArrayLink.SetNiepodlane(dynia.IndexOf(owoc), "dynia");
				}
				if(owoc.Suche != 0){
					childArrayLink.SetSuche(dynia.IndexOf(owoc), "dynia");
				}
				childArrayLink.UpdateWarzywa(dynia.IndexOf(owoc), owoc.WydaneOwoce, owoc.Warzywo0, owoc.Warzywo1, owoc.Warzywo2, "dynia");
			}
		}
	}
	
	public void Naworzenie(string rodzaj, int index){
		if(rodzaj == "marchewka"){
			marchewka[index].Kompost = 1;
			marchewka[index].DzienKompost = CzasController.dzienGlobal;
			marchewka[index].GodzinaKompost = CzasController.godzinaGlobal;
		} else if(rodzaj == "kapusta"){
			kapusta[index].Kompost = 1;
			kapusta[index].DzienKompost = CzasController.dzienGlobal;
			kapusta[index].GodzinaKompost = CzasController.godzinaGlobal;
		} else if(rodzaj == "dynia"){
			dynia[index].Kompost = 1;
			dynia[index].DzienKompost = CzasController.dzienGlobal;
			dynia[index].GodzinaKompost = CzasController.godzinaGlobal;
		}
	}
	
	public void Podlewanie(string rodzaj, int index){
		if(rodzaj == "marchewka"){
			marchewka[index].Niepodlane = 0;
			marchewka[index].Konewka = 0;
			marchewka[index].DzienPodlane = CzasController.dzienGlobal;
			marchewka[index].GodzinaPodlane = CzasController.godzinaGlobal;
		} else if(rodzaj == "kapusta"){
			kapusta[index].Niepodlane = 0;
			kapusta[index].Konewka = 0;
			kapusta[index].DzienPodlane = CzasController.dzienGlobal;
			kapusta[index].GodzinaPodlane = CzasController.godzinaGlobal;
		} else if(rodzaj == "dynia"){
			dynia[index].Niepodlane = 0;
			dynia[index].Konewka = 0;
			dynia[index].DzienPodlane = CzasController.dzienGlobal;
			dynia[index].GodzinaPodlane = CzasController.godzinaGlobal;
		}
	}
	
	public void Przekop(string rodzaj, int index){
		Owoc temp = new Owoc();
		temp.Rodzaj = rodzaj;
		temp.Dzien = CzasController.dzienGlobal;
		temp.Godzina = CzasController.godzinaGlobal;
		temp.WydaneOwoce = 0;
		temp.Kompost = 0;
		temp.DzienKompost = 0;
		temp.GodzinaKompost = 0;
		temp.Niepodlane = 0;
		temp.DzienPodlane = CzasController.dzienGlobal;
		temp.GodzinaPodlane = CzasController.godzinaGlobal;
		temp.Suche = 0;
		temp.Warzywo0 = 0;
		temp.Warzywo1 = 0;
		temp.Warzywo2 = 0;
		temp.Konewka = 0;
		if(rodzaj == "marchewka"){
			marchewka[index] = temp;
		} else if(rodzaj == "kapusta"){
			kapusta[index] = temp;
		} else if(rodzaj == "dynia"){
			dynia[index] = temp;
		}
	}
	
	public void PodniesWarzywo(string rodzaj, int index, int numerWarzywa){
		if(rodzaj == "marchewka"){
			marchewka[index].WydaneOwoce = marchewka[index].WydaneOwoce - 1;
			if(numerWarzywa == 0){
				marchewka[index].Warzywo0 = 0;
			} else if(numerWarzywa == 1){
				marchewka[index].Warzywo1 = 0;
			} else if(numerWarzywa == 2){
				marchewka[index].Warzywo2 = 0;
			}
		} else if(rodzaj == "kapusta"){
			kapusta[index].WydaneOwoce = kapusta[index].WydaneOwoce - 1;
			if(numerWarzywa == 0){
				kapusta[index].Warzywo0 = 0;
			} else if(numerWarzywa == 1){
				kapusta[index].Warzywo1 = 0;
			} else if(numerWarzywa == 2){
				kapusta[index].Warzywo2 = 0;
			}
		} else if(rodzaj == "dynia"){
			dynia[index].WydaneOwoce = dynia[index].WydaneOwoce - 1;
			if(numerWarzywa == 0){
				dynia[index].Warzywo0 = 0;
			} else if(numerWarzywa == 1){
				dynia[index].Warzywo1 = 0;
			} else if(numerWarzywa == 2){
				dynia[index].Warzywo2 = 0;
			}
		}
	}
	
	public void SprawdzPlony (int biezacyDzien, int biezacaGodzina){
		foreach(Owoc owoc in marchewka){
			if(owoc.Niepodlane == 0 && owoc.Suche == 0){
				if ((owoc.DzienPodlane + 1)%7 == biezacyDzien && owoc.GodzinaPodlane == biezacaGodzina){	//więdnący
					owoc.Konewka = 1;
				} else if((owoc.DzienPodlane + 2)%7 == biezacyDzien && owoc.GodzinaPodlane == biezacaGodzina){	//zeschniety
					owoc.Niepodlane = 1;
				}
			}
			if(owoc.Suche == 0 && (owoc.Dzien + 4)%7 == biezacyDzien && owoc.Godzina == biezacaGodzina){	//usuwanie
				owoc.Niepodlane = 0;
				owoc.Suche = 1;
			}
			if(owoc.Niepodlane == 0 && owoc.Suche == 0 && owoc.Dzien != biezacyDzien && owoc.Godzina == biezacaGodzina){	//zbiory
				if(owoc.Kompost == 0){
					iloscPlonow = 1;
				 } else if (owoc.Kompost == 1){
					iloscPlonow = 2; 
				}
				for(int i = 0; i < iloscPlonow; i++){
					if(owoc.WydaneOwoce < maxIloscPlonow){
						owoc.WydaneOwoce = owoc.WydaneOwoce + 1;
						if(owoc.Warzywo0 == 0){
							owoc.Warzywo0 = 1;
						} else if(owoc.Warzywo1 == 0){
							owoc.Warzywo1 = 1;
						} else if(owoc.Warzywo2 == 0){
							owoc.Warzywo2 = 1;
						}
					}
				}
				owoc.Dzien = biezacyDzien;
			}
			if(owoc.Kompost == 1 && (owoc.DzienKompost + 1)%7 == biezacyDzien && owoc.GodzinaKompost == biezacaGodzina){
				owoc.Kompost = 0;
			}
			if(farma){
				if(owoc.Konewka == 1){
					childArrayLink.SetNiepodlane(marchewka.IndexOf(owoc), "marchewka");
				}
				if(owoc.Suche == 1){
					childArrayLink.SetSuche(marchewka.IndexOf(owoc), "marchewka");
				}
				childArrayLink.UpdateWarzywa(marchewka.IndexOf(owoc), owoc.WydaneOwoce, owoc.Warzywo0, owoc.Warzywo1, owoc.Warzywo2, "marchewka");
			}
		}
		foreach(Owoc owoc in kapusta){
			if(owoc.Niepodlane == 0 && owoc.Suche == 0){
				if ((owoc.DzienPodlane + 1)%7 == biezacyDzien && owoc.GodzinaPodlane == biezacaGodzina){	//więdnący
					owoc.Konewka = 1;
				} else if((owoc.DzienPodlane + 2)%7 == biezacyDzien && owoc.GodzinaPodlane == biezacaGodzina){	//zeschniety
					owoc.Niepodlane = 1;
				}
			}
			if(owoc.Suche == 0 && (owoc.Dzien + 4)%7 == biezacyDzien && owoc.Godzina == biezacaGodzina){	//usuwanie
				owoc.Niepodlane = 0;
				owoc.Suche = 1;
			}
			if(owoc.Niepodlane == 0 && owoc.Suche == 0 && owoc.Dzien != biezacyDzien && owoc.Godzina == biezacaGodzina){	//zbiory
				if(owoc.Kompost == 0){
					iloscPlonow = 1;
				 } else if (owoc.Kompost == 1){
					iloscPlonow = 2; 
				}
				for(int i = 0; i < iloscPlonow; i++){
					if(owoc.WydaneOwoce < maxIloscPlonow){
						owoc.WydaneOwoce = owoc.WydaneOwoce + 1;
						if(owoc.Warzywo0 == 0){
							owoc.Warzywo0 = 1;
						} else if(owoc.Warzywo1 == 0){
							owoc.Warzywo1 = 1;
						} else if(owoc.Warzywo2 == 0){
							owoc.Warzywo2 = 1;
						}
					}
				}
				owoc.Dzien = biezacyDzien;
			}
			if(owoc.Kompost == 1 && (owoc.DzienKompost + 1)%7 == biezacyDzien && owoc.GodzinaKompost == biezacaGodzina){
				owoc.Kompost = 0;
			}
			if(farma){
				if(owoc.Konewka == 1){
					childArrayLink.SetNiepodlane(kapusta.IndexOf(owoc), "kapusta");
				}
				if(owoc.Suche == 1){
					childArrayLink.SetSuche(kapusta.IndexOf(owoc), "kapusta");
				}
				childArrayLink.UpdateWarzywa(kapusta.IndexOf(owoc), owoc.WydaneOwoce, owoc.Warzywo0, owoc.Warzywo1, owoc.Warzywo2, "kapusta");
			}
		}
		foreach(Owoc owoc in dynia){
			if(owoc.Niepodlane == 0 && owoc.Suche == 0){
				if ((owoc.DzienPodlane + 1)%7 == biezacyDzien && owoc.GodzinaPodlane == biezacaGodzina){	//więdnący
					owoc.Konewka = 1;
				} else if((owoc.DzienPodlane + 2)%7 == biezacyDzien && owoc.GodzinaPodlane == biezacaGodzina){	//zeschniety
					owoc.Niepodlane = 1;
				}
			}
			if(owoc.Suche == 0 && (owoc.Dzien + 4)%7 == biezacyDzien && owoc.Godzina == biezacaGodzina){	//usuwanie
				owoc.Niepodlane = 0;
				owoc.Suche = 1;
			}
			if(owoc.Niepodlane == 0 && owoc.Suche == 0 && owoc.Dzien != biezacyDzien && owoc.Godzina == biezacaGodzina){	//zbiory
				if(owoc.Kompost == 0){
					iloscPlonow = 1;
				 } else if (owoc.Kompost == 1){
					iloscPlonow = 2; 
				}
				for(int i = 0; i < iloscPlonow; i++){
					if(owoc.WydaneOwoce < maxIloscPlonow){
						owoc.WydaneOwoce = owoc.WydaneOwoce + 1;
						if(owoc.Warzywo0 == 0){
							owoc.Warzywo0 = 1;
						} else if(owoc.Warzywo1 == 0){
							owoc.Warzywo1 = 1;
						} else if(owoc.Warzywo2 == 0){
							owoc.Warzywo2 = 1;
						}
					}
				}
				owoc.Dzien = biezacyDzien;
			}
			if(owoc.Kompost == 1 && (owoc.DzienKompost + 1)%7 == biezacyDzien && owoc.GodzinaKompost == biezacaGodzina){
				owoc.Kompost = 0;
			}
			if(farma){
				if(owoc.Konewka != 0){
					childArrayLink.SetNiepodlane(dynia.IndexOf(owoc), "dynia");
				}
				if(owoc.Suche != 0){
					childArrayLink.SetSuche(dynia.IndexOf(owoc), "dynia");
				}
				childArrayLink.UpdateWarzywa(dynia.IndexOf(owoc), owoc.WydaneOwoce, owoc.Warzywo0, owoc.Warzywo1, owoc.Warzywo2, "dynia");
			}
		}
		foreach(Owoc owoc in jablka){
			if (owoc.Dzien != biezacyDzien && owoc.Godzina == biezacaGodzina){
				if(owoc.WydaneOwoce == 0){
					int random = UnityEngine.Random.Range(1, 9);
					owoc.WydaneOwoce = random;
				}
				owoc.Dzien = biezacyDzien;
			}
			if(farma && owoc.WydaneOwoce != 0){
				childArrayLink2.EnableOwoc(jablka.IndexOf(owoc), owoc.WydaneOwoce, "jablko");
			}
		}
		foreach(Owoc owoc in gruszki){
			if (owoc.Dzien != biezacyDzien && owoc.Godzina == biezacaGodzina){
				if(owoc.WydaneOwoce == 0){
					int random = UnityEngine.Random.Range(1, 9);
					owoc.WydaneOwoce = random;
				}
				owoc.Dzien = biezacyDzien;
			}
			if(farma && owoc.WydaneOwoce != 0){
				childArrayLink2.EnableOwoc(gruszki.IndexOf(owoc), owoc.WydaneOwoce, "gruszka");
			}
		}
		foreach(Owoc owoc in czeresnie){
			if (owoc.Dzien != biezacyDzien && owoc.Godzina == biezacaGodzina){
				if(owoc.WydaneOwoce == 0){
					int random = UnityEngine.Random.Range(1, 9);
					owoc.WydaneOwoce = random;
				}
				owoc.Dzien = biezacyDzien;
			}
			if(farma && owoc.WydaneOwoce != 0){
				childArrayLink2.EnableOwoc(czeresnie.IndexOf(owoc), owoc.WydaneOwoce, "czeresnia");
			}
		}
	}

}
