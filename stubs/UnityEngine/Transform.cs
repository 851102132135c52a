// Stand-in for UnityEngine.Transform: parent and children, local and world position (parents
// offset their children; rotation and scale do not), localScale, rotation and Translate.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentValue;

		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation = Quaternion.identity;

		public Vector3 position
		{
			get { return parentValue == null ? localPosition : parentValue.position + localPosition; }
			set { localPosition = parentValue == null ? value : value - parentValue.position; }
		}

		public Transform parent
		{
			get { return parentValue; }
			set
			{
				Vector3 world = position;
				SetParentQuiet(value);
				position = world;
			}
		}

		public int childCount
		{
			get { return children.Count; }
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public Transform root
		{
			get { return parentValue == null ? this : parentValue.root; }
		}

		internal void SetParentQuiet(Transform value)
		{
			if (parentValue != null) parentValue.children.Remove(this);
			parentValue = value;
			if (value != null) value.children.Add(this);
		}

		/// <summary>
		/// Adds the offset straight to localPosition, ignoring the object's own rotation; Unity's
		/// Translate by default moves along the object's local axes.
		/// </summary>
		public void Translate(float x, float y, float z)
		{
			localPosition = localPosition + new Vector3(x, y, z);
		}
	}
}
