using UnityEngine;

[System.Serializable]
[ExecuteInEditMode()] // script uruchamiany w trybie projektowym

public class budowaScian : MonoBehaviour { // nazwa klasy musi byc taka jak nazwa skryptu
	
	public bool build;
	
	public int wysokosc;
	public Material plain_material;
	public int child_counter;
	public Transform[] punkty;
	
	public object sciana;
	
	public int verts_counter;
	public Vector3[] verts;
	public Vector3[] normals;
	
	public bool autoNaming;

	Transform[] punktyNaming;
	int childCountNaming;

	public budowaScian() {
		wysokosc = 5;
	}

	public virtual void OnDrawGizmosSelected() {
		Sort ( typeof(Transform) );
	}

	public virtual void Sortuj() {
		Sort ( typeof(Transform) );
	}

	public virtual void Sort(object Transform) {
		foreach ( UnityEngine.Transform child in transform ) {
			child.parent = transform;
		}
	}

	public virtual void zbuduj() {
		build = true;
	}

	public virtual void OnGUI() {

		if (autoNaming) {
			// Counts all children but the last; with autoNaming the last child is expected to be
			// the newly added point and the one before it must have a numeric name, or int.Parse
			// throws.
			childCountNaming = transform.childCount-1;
			punktyNaming = new Transform [childCountNaming];
			for (int a = 0; a < childCountNaming; a++) {
				punktyNaming[a] = transform.GetChild(a);
			}
			// Needs at least three children (childCountNaming of 2 or more), otherwise the index
			// is negative and throws.
			int name = int.Parse(punktyNaming[childCountNaming-2].gameObject.name);
			punktyNaming[childCountNaming-1].gameObject.name = (name+1).ToString();
		}



		if ( build ) { // tworz geometrie		
			// Reset first so the mesh is built only once per request, even though OnGUI runs
			// several times per frame.
			build = false;
			
			child_counter = transform.childCount; // pobieram liczbe dzieci w edytorze
			// One point cannot form a segment, so at least two children are required.
			if ( child_counter > 1 ) {
				punkty = new Transform[child_counter];
				
				PobierzPunkty(); // pobieram wszystkie punkty dzieci
				
				createPlane();	// tworze geometrie w latajac, w kodzie nie w edytorze
			}
		}
		
	}
	
	// pobieram wszystkie punkty dzieci
	public virtual void PobierzPunkty() {
		child_counter = transform.childCount; // pobieram liczbe dzieci w edytorze
		for ( int i = 0; i < child_counter; i++ ) {
			punkty[i] = transform.GetChild(i);
			// A previously built wall is itself a child; it is destroyed so it is not used as a
			// point and is replaced by the new one.
			if (punkty[i].gameObject.name==name+" ZBUDOWANA")
			{
				DestroyImmediate(punkty[i].gameObject);			
				// The index is stepped back so the next child fills the slot at i.
				child_counter--;
				i--;
			}
		}
	}
	
	// tworze geometria
	public virtual void createPlane() {
		GameObject go = null;
		go = new GameObject(name+" ZBUDOWANA");
		go.AddComponent(typeof(MeshFilter));
		go.AddComponent(typeof(MeshRenderer));
		// The built wall gets the hide component, so walls built in the editor are removed when
		// play starts.
		go.AddComponent("budowaScianSchowajSciane");

		// Each point gives a bottom and a top vertex; for example 4 points give 8 vertices.
		verts_counter = child_counter*2; // liczba wierzcholkow to liczba punktow * 2,cholera nie wiem jak to sie nazywa
		
		verts = new Vector3[verts_counter]; // tablica przechowujaca wierzcholki
		normals = new Vector3[verts_counter]; // normalne dla wierzcholkow
		Vector2[] uvs = new Vector2[verts_counter]; // uv dla mapowania
		
		// Each segment gets 4 triangles (both faces, two quads) of 3 indices; for example 4 points
		// give 3 segments and 36 indices.
		int tri_counter = ((child_counter-1)*4) *3; // liczba trojkatow w bryle
		int[] tris = new int[tri_counter]; // tablica przechowujaca trojkaty bryly
		
		
		MeshFilter mf = (MeshFilter) go.GetComponent(typeof(MeshFilter));
		
		int k = 0;
		
		// powtarzam dla tyle razy do ilosci wierzcholk bryly
		for ( int i = 0; i < verts_counter; i+=2 ) {
			verts[i] = new Vector3( punkty[k].position.x, 0, punkty[k].position.z ); // dolne wierzcholki
			verts[i+1] = new Vector3( punkty[k].position.x, wysokosc, punkty[k].position.z ); // gorne wierzcholki, gorny wierzcholek to dolny wierzcholek + wysokosc sciany
			k++;			
		}
		
		// powtarzam tyle razy ile normalnych potrzeba dla bryly
		for ( int i = 0; i < normals.Length; i++ ) {
			normals[i] = Vector3.up;
		}
		// normalne, opisuja ktore strony bryly sa widoczne a ktore nie
		
		int t = 0;
		// Per segment, vertices t, t+1 belong to one point and t+2, t+3 to the next; the second
		// six indices repeat the quad with reversed winding so the wall is visible from both
		// sides.
		for ( int q = 0; q < tri_counter; q+=12 ) { // peta lapie i dzieli liczbe trojkatow
			tris[q] = t;
			tris[q+1] = t+2;
			tris[q+2] = t+3;
			tris[q+3] = t;
			tris[q+4] = t+3;
			tris[q+5] = t+1;
			tris[q+6] = t+3;
			tris[q+7] = t+2;
			tris[q+8] = t;
			tris[q+9] = t+1;
			tris[q+10] = t+3;
			tris[q+11] = t;
			t+=2;
		}
		// trojkaty bryly, grupami po 3 wierzcholki tworza jeden trojkat
		
		
		for ( int i = 0; i < verts_counter-2; i+=4 ) {
			uvs[i] = new Vector2(0,0); // uv
			uvs[i+1] = new Vector2(0,1);
			uvs[i+2] = new Vector2(1,0);
			uvs[i+3] = new Vector2(1,1);
		}		
		// uv z bryly
		
		Mesh mesh = new Mesh();
		mesh.vertices = verts;
		mesh.triangles = tris;
		mesh.uv = uvs;
		mesh.normals = normals;
		
		mf.mesh = mesh;
		
		MeshFilter mfx = (MeshFilter) go.GetComponent(typeof(MeshFilter));
		mfx.mesh = mesh;
		go.renderer.sharedMaterial = plain_material; // defialotowy material do bryly
		go.AddComponent(typeof(MeshCollider)); // kolidery dla bryly
		go.transform.parent = transform; // zbudowana sciana jest dzieckiem edytowalenej sciany
		
		sciana = go;
		
	}

	public virtual void Main() {
		
	}
}
