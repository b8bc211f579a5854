/*
 * Keeps a field of drifting point volumes around a moving anchor. Drop builds a mesh of num quads
 * when it is enabled and each frame feeds its material a size, an up vector and a wrapped offset.
 * DropArea clones an inactive Drop template and copies its own settings into each clone. It then
 * checks once per frame whether any active clone lies within half the range of its position,
 * spawns one there if none does, and deactivates and pools clones that have drifted further away.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[RequireComponent(typeof(MeshFilter), typeof(MeshRenderer))]
public class Drop : MonoBehaviour
{
	[HideInInspector]
	public int num = 300;
	[HideInInspector]
	public float size = 0.2f;

	[HideInInspector]
	public float range = 16;
	[HideInInspector]
	public float offsetX;
	[HideInInspector]
	public float offsetZ;
    [HideInInspector]
    public float dropSpeed = 2;
	[HideInInspector]
	public bool isFaceCamera = true;


	Renderer render;
	private Vector3 move_ = Vector3.zero;

	public bool isSandStorm;


	private Camera mainCamera = null;


	void OnEnable()
	{
		// All four corners of a quad share one random point in the cube from -range to range, so
		// they differ only by the UVs set below; any spreading into a visible quad depends on the
		// material.
		Vector3[] vertices = new Vector3[num * 4];


		for (int i = 0; i < num; i++)
		{
			float x = Random.Range(-range, range);
			float y = Random.Range(-range, range);
			float z = Random.Range(-range, range);
			Vector3 random_offset = new Vector3(x, y, z);
			vertices[i * 4] = random_offset;
			vertices[i * 4 + 1] = random_offset;
			vertices[i * 4 + 2] = random_offset;
			vertices[i * 4 + 3] = random_offset;
		}

		// Two triangles per quad, corners (0,1,2) and (2,1,3); quad 2, for example, fills indices
		// 12 to 17 with vertices 8, 9, 10, 10, 9, 11.
		var triangles = new int[num * 6];
		for (int i = 0; i < num; i++)
		{
			triangles[i * 6] = i * 4;
			triangles[i * 6 + 1] = i * 4 + 1;
			triangles[i * 6 + 2] = i * 4 + 2;
			triangles[i * 6 + 3] = i * 4 + 2;
			triangles[i * 6 + 4] = i * 4 + 1;
			triangles[i * 6 + 5] = i * 4 + 3;
		}


		var uvs = new Vector2[num * 4];
		for (int i = 0; i < num; i++)
		{
			uvs[i * 4] = new Vector2(0, 0);
			uvs[i * 4 + 1] = new Vector2(1, 0);
			uvs[i * 4 + 2] = new Vector2(0, 1);
			uvs[i * 4 + 3] = new Vector2(1, 1);
		}

		var mesh = new Mesh();
		mesh.name = "MeshSnowFlakes";
		mesh.vertices = vertices;
		mesh.triangles = triangles;
		mesh.uv = uvs;
		// Bounds 99999 units wide keep the renderer from being culled whatever the material does
		// with the points.
		mesh.bounds = new Bounds(Vector3.zero, Vector3.one * 99999);
		// Set up game object with mesh;
		var filter = GetComponent<MeshFilter>();
		filter.sharedMesh = mesh;
		render = GetComponent<Renderer>();
		render.material.SetFloat("_Range", range);

		float rangeR = 1.0f / range;
		render.material.SetFloat("_RangeR", rangeR);
	}

	// The mesh OnEnable built goes when the volume is pooled or destroyed; the next enable builds a new one.
	void OnDisable()
	{
		Object.Destroy(GetComponent<MeshFilter>().sharedMesh);
	}

	// render.material is this volume's own copy, so it goes with it.
	void OnDestroy()
	{
		if (render != null)
			Object.Destroy(render.material);
	}


	void Start()
	{
		if (CameraMgr.Instance != null)
		{
			mainCamera = CameraMgr.Instance.MainCamera;
		}
		else
		{
			mainCamera = Camera.main;
		}
	}

	void Update()
	{
		Vector3 targetPos = Vector3.zero;

		render.material.SetFloat("_Size", size);
		render.material.SetVector("_MoveTotal", move_);
		// Sand storms send the camera's down vector instead of its up vector; with isFaceCamera
		// off, world down or world up is sent.
		if (isSandStorm)
			render.material.SetVector("_CamUp", isFaceCamera ? -mainCamera.transform.up : Vector3.down);
		else
			render.material.SetVector("_CamUp", isFaceCamera ? mainCamera.transform.up : Vector3.up);

		render.material.SetVector("_TargetPosition", targetPos);

		float speedX = (Mathf.PerlinNoise(0, Time.time * 0.1f) - 0.5f) * offsetX;
		float speedY = (Mathf.PerlinNoise(Time.time * 0.1f, 0) - 0.5f) * offsetZ;
		float speedZ = dropSpeed;

		// Without a sand storm points fall along -y at dropSpeed and drift in x and z; in a sand
		// storm they move along +z and drift in x and y. Perlin noise of 0.7 with offsetX 4 gives
		// a drift of (0.7 - 0.5) * 4 = 0.8 units per second.
		if (isSandStorm)
		{
			speedX = (Mathf.PerlinNoise(0, Time.time * 0.1f) - 0.5f) * offsetX;
			speedY = (Mathf.PerlinNoise(Time.time * 0.1f, 0) - 0.5f) * offsetZ;
			speedZ = dropSpeed;
		}
		else
		{
			speedX = (Mathf.PerlinNoise(0, Time.time * 0.1f) - 0.5f) * offsetX;
			speedY = -dropSpeed;
			speedZ = (Mathf.PerlinNoise(Time.time * 0.1f, 0) - 0.5f) * offsetZ;
		}


		move_ += new Vector3(speedX, speedY, speedZ) * Time.deltaTime;

		{
			// Each axis wraps into 0 up to 2*range, the width of the cube; with range 16 a y of
			// -0.5 becomes 31.5.
			move_.x = Mathf.Repeat(move_.x, range * 2);
			move_.y = Mathf.Repeat(move_.y, range * 2);
			move_.z = Mathf.Repeat(move_.z, range * 2);
		}
		// The world rotation is reset every frame so the cube and its motion stay on the world
		// axes.
		transform.rotation = Quaternion.identity;

	}
}

public class DropArea : MonoBehaviour
{
	public Drop dropTemp;
	/// <summary>
	/// 16000 quads make 64000 vertices, which is under the 65535 a mesh's default 16-bit index
	/// format can address.
	/// </summary>
	[Range(0, 16000)]
	public int num = 100;
	public float range = 10;
	public float size = 0.2f;
    public float dropSpeed = 2;
	public bool isFaceCamera = true;
	public float offsetX;
	public float offsetZ;
	Transform tr;
	GameObject parentObj;


	List<GameObject> objList = new List<GameObject>();
	List<GameObject> objPool = new List<GameObject>();

	float campare_rate;
	float recycle_rate;


	void Awake()
	{
		tr = transform;
	}

	void OnEnable()
	{
		if (dropTemp == null)
			return;

		StartCoroutine(Play()); 
	}


	void OnDestroy()
	{
		if (parentObj != null)
		{
			Object.Destroy(parentObj);
		}
	}   

	IEnumerator Play()
	{
		// Clones of an inactive template start inactive, so Drop.OnEnable does not build its mesh
		// until MakeDrop has copied num and range into it.
		dropTemp.gameObject.SetActive(false);

		for (int i = 0; i < objList.Count; i++)
		{
			Object.Destroy(objList[i]);
		}
		objList.Clear();
		objPool.Clear();

		// With range 10, a clone within 5 on every axis covers this spot, and a clone more than 6
		// away on any axis is recycled.
		campare_rate = range / 2.0f;
		recycle_rate = range / 2.0f + 1.0f;

		MakeDrop(range, tr.position);
		while (true)
		{
			CheckArea();
			yield return new WaitForEndOfFrame();
		}
	}

	void CheckArea()
	{
		bool is_has_sleety = false;   //true则是在一定范围内有存在的雪花
		for (int i = 0; i < objList.Count; i++)
		{
			GameObject obj = objList[i];
			if (!IsDropActive(obj))
			{
				continue;
			}

			Vector3 pos = obj.transform.position - tr.position;
			pos.x = Mathf.Abs( pos.x);
			pos.y = Mathf.Abs(pos.y);
			pos.z = Mathf.Abs(pos.z);
			if (!is_has_sleety &&
			 pos.x <= campare_rate &&
			 pos.y <= campare_rate &&
			 pos.z <= campare_rate )
			{
				is_has_sleety = true;
			}

			if (pos.x > recycle_rate ||
			   pos.y > recycle_rate ||
			   pos.z > recycle_rate)
			{
				RecycleDrop(obj);

			}


		}
		if (!is_has_sleety)
		{
			MakeDrop(range, tr.position);
		}
	}

	void MakeDrop(float range, Vector3 pos)
	{
		GameObject obj = InstantiateDrop();
		if (obj == null)
		{
			return;
		}
		obj.transform.position = pos;
		obj.transform.rotation = Quaternion.identity;
		obj.transform.localScale = Vector3.one;

		Drop dp = obj.GetComponent<Drop>();
		if (dp != null)
		{
			dp.num = num;
			dp.size = size;
			dp.range = range;
			dp.offsetX = offsetX;
			dp.offsetZ = offsetZ;
            dp.dropSpeed = dropSpeed;
			dp.isFaceCamera = isFaceCamera;
		}



		// This must come after the copy above, because enabling the clone builds its mesh from
		// those fields.
		obj.SetActive(true);
	}

	GameObject InstantiateDrop()
	{
		GameObject obj = null;
		// Pooled clones are reused first, oldest first; only new clones go into objList, and
		// nothing limits how many are made.
		if (objPool.Count > 0)
		{
			obj = objPool[0];
			objPool.RemoveAt(0);
		}
		else
		{
			obj = Instantiate(dropTemp.gameObject) as GameObject;
			objList.Add(obj);
		}

		if (parentObj == null)
		{
			// The root sits at the scene root, so clones keep their world positions when this
			// object moves; OnDestroy removes the root along with every clone.
			parentObj = new GameObject("DropRoot");
			parentObj.transform.parent = null;
		}
		if (obj != null)
		{
			obj.transform.SetParent(parentObj.transform);
		}
		return obj;
	}

	void RecycleDrop(GameObject obj)
	{
		if (obj == null)
		{
			return;
		}
		obj.SetActive(false);
		if (!objPool.Contains(obj))
		{
			objPool.Add(obj);
		}
	}

	bool IsDropActive(GameObject obj)
	{
		return obj != null ? obj.activeSelf : false;
	}
}
