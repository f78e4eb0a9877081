using UnityEngine;

/// <summary>
/// Attach to any game object that should represent the specified slot.
/// This is used by the InvEquipment script to equip objects.
/// </summary>

[AddComponentMenu("NGUI/Examples/Item Attachment Point")]
public class InvAttachmentPoint : MonoBehaviour
{
	public InvBaseItem.Slot slot;

	GameObject mPrefab;
	GameObject mChild;

	public GameObject Attach (GameObject prefab)
	{
		// Passing the same prefab again reuses the existing child instead of re-instantiating it.
		if (mPrefab != prefab)
		{
			mPrefab = prefab;
			// Any previous model is removed, including when the prefab is null.
			if (mChild != null) Destroy(mChild);

			if (mPrefab != null)
			{
				Transform myTrans = transform;
				mChild = Instantiate(mPrefab, myTrans.position, myTrans.rotation) as GameObject;
				Transform ct = mChild.transform;
				// Local values are reset after parenting so the model sits exactly on this point
				// at unit scale.
				ct.parent = myTrans;
				ct.localPosition = Vector3.zero;
				ct.localRotation = Quaternion.identity;
				ct.localScale = Vector3.one;
			}
		}
		return mChild;
	}
}
