// Stand-in for the outside Tree collection library, which no package registry serves.
// Written from the calls that HTML_QuickForm Pilot makes; only those members are here.
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Tree
{
	/// <summary>
	/// A tree node. The node made by NewTree is the root of its tree and holds no data; it is the
	/// tree as well. Moves keep the node object, so callers can find a moved node by reference.
	/// </summary>
	public class NodeTree<T> : INode<T>, ITree<T>
	{
		private T m_Data;
		private NodeTree<T> m_Parent;
		private readonly List<NodeTree<T>> m_Children = new List<NodeTree<T>>();

		private NodeTree(T data)
		{
			m_Data = data;
		}

		public static ITree<T> NewTree()
		{
			return new NodeTree<T>(default(T));
		}

		public T Data
		{
			get { return m_Data; }
		}

		public INode<T> Parent
		{
			get { return m_Parent; }
		}

		public INode<T> Child
		{
			get { return m_Children.Count > 0 ? m_Children[0] : null; }
		}

		public INode<T> First
		{
			get { return m_Parent == null ? this : m_Parent.m_Children[0]; }
		}

		public INode<T> Previous
		{
			get { return Sibling(-1); }
		}

		public INode<T> Root
		{
			get { return this; }
		}

		public IEnumerableCollectionPair<T> DirectChildren
		{
			get { return new NodeSet(new List<INode<T>>(m_Children)); }
		}

		/// <summary>
		/// Every node below this one, depth first in document order; this node is left out.
		/// </summary>
		public IEnumerableCollectionPair<T> AllChildren
		{
			get
			{
				List<INode<T>> nodes = new List<INode<T>>();
				AddDescendants(nodes);
				return new NodeSet(nodes);
			}
		}

		private void AddDescendants(List<INode<T>> nodes)
		{
			foreach (NodeTree<T> child in m_Children)
			{
				nodes.Add(child);
				child.AddDescendants(nodes);
			}
		}

		public INode<T> AddChild(T data)
		{
			NodeTree<T> node = new NodeTree<T>(data);
			node.m_Parent = this;
			m_Children.Add(node);
			return node;
		}

		/// <summary>
		/// Removes the direct child that holds this very object.
		/// </summary>
		public void Remove(T data)
		{
			int i = m_Children.FindIndex(child => ReferenceEquals(child.m_Data, data));
			if (i >= 0)
			{
				m_Children[i].m_Parent = null;
				m_Children.RemoveAt(i);
			}
		}

		public void Clear()
		{
			foreach (NodeTree<T> child in m_Children)
			{
				child.m_Parent = null;
			}
			m_Children.Clear();
		}

		public override string ToString()
		{
			return m_Data == null ? string.Empty : m_Data.ToString();
		}

		private int Index
		{
			get { return m_Parent == null ? -1 : m_Parent.m_Children.IndexOf(this); }
		}

		private NodeTree<T> Sibling(int iOffset)
		{
			if (m_Parent == null)
			{
				return null;
			}
			int i = Index + iOffset;
			return i >= 0 && i < m_Parent.m_Children.Count ? m_Parent.m_Children[i] : null;
		}

		public bool CanMoveToPrevious
		{
			get { return Sibling(-1) != null; }
		}

		public bool CanMoveToNext
		{
			get { return Sibling(1) != null; }
		}

		/// <summary>
		/// A node moves into the sibling before it.
		/// </summary>
		public bool CanMoveToChild
		{
			get { return Sibling(-1) != null; }
		}

		/// <summary>
		/// A node moves out of its parent, unless that parent is the root.
		/// </summary>
		public bool CanMoveToParent
		{
			get { return m_Parent != null && m_Parent.m_Parent != null; }
		}

		public void MoveToPrevious()
		{
			Swap(Sibling(-1));
		}

		public void MoveToNext()
		{
			Swap(Sibling(1));
		}

		private void Swap(NodeTree<T> sibling)
		{
			if (sibling == null)
			{
				return;
			}
			List<NodeTree<T>> siblings = m_Parent.m_Children;
			int i = Index;
			int j = sibling.Index;
			siblings[i] = sibling;
			siblings[j] = this;
		}

		/// <summary>
		/// Makes this node the last child of the sibling before it.
		/// </summary>
		public void MoveToChild()
		{
			NodeTree<T> previous = Sibling(-1);
			if (previous == null)
			{
				return;
			}
			m_Parent.m_Children.Remove(this);
			previous.m_Children.Add(this);
			m_Parent = previous;
		}

		/// <summary>
		/// Makes this node the sibling right after its parent.
		/// </summary>
		public void MoveToParent()
		{
			if (!CanMoveToParent)
			{
				return;
			}
			NodeTree<T> parent = m_Parent;
			NodeTree<T> grandParent = parent.m_Parent;
			parent.m_Children.Remove(this);
			grandParent.m_Children.Insert(parent.Index + 1, this);
			m_Parent = grandParent;
		}

		/// <summary>
		/// A tree of new nodes with the same shape, holding the same data objects.
		/// </summary>
		public ITree<T> Copy()
		{
			NodeTree<T> copy = new NodeTree<T>(m_Data);
			CopyChildren(this, copy);
			return copy;
		}

		private static void CopyChildren(NodeTree<T> from, NodeTree<T> to)
		{
			foreach (NodeTree<T> child in from.m_Children)
			{
				CopyChildren(child, (NodeTree<T>)to.AddChild(child.m_Data));
			}
		}

		/// <summary>
		/// Writes the whole tree as XML. Each node's data is written by XmlSerializer on T, so the
		/// types that T lists with XmlInclude are written with their type and public properties.
		/// </summary>
		public void XmlSerialize(Stream stream)
		{
			new XmlSerializer(typeof(XmlTreeNode<T>)).Serialize(stream, ToXml(this));
		}

		/// <summary>
		/// Reads back a tree that XmlSerialize wrote.
		/// </summary>
		public static ITree<T> XmlDeserialize(Stream stream)
		{
			XmlTreeNode<T> xml = (XmlTreeNode<T>)new XmlSerializer(typeof(XmlTreeNode<T>)).Deserialize(stream);
			NodeTree<T> root = new NodeTree<T>(xml.Data);
			FromXml(xml, root);
			return root;
		}

		private static XmlTreeNode<T> ToXml(NodeTree<T> node)
		{
			XmlTreeNode<T> xml = new XmlTreeNode<T>();
			xml.Data = node.m_Data;
			foreach (NodeTree<T> child in node.m_Children)
			{
				xml.Nodes.Add(ToXml(child));
			}
			return xml;
		}

		private static void FromXml(XmlTreeNode<T> xml, NodeTree<T> node)
		{
			foreach (XmlTreeNode<T> child in xml.Nodes)
			{
				FromXml(child, (NodeTree<T>)node.AddChild(child.Data));
			}
		}

		private class NodeSet : IEnumerableCollectionPair<T>
		{
			private readonly List<INode<T>> m_Nodes;

			public NodeSet(List<INode<T>> nodes)
			{
				m_Nodes = nodes;
			}

			public IReadOnlyCollection<INode<T>> Nodes
			{
				get { return m_Nodes; }
			}
		}
	}

	/// <summary>
	/// The XML form of one node: its data and its children. XmlSerializer needs it public.
	/// </summary>
	[XmlRoot("Tree")]
	public class XmlTreeNode<T>
	{
		public T Data;

		[XmlElement("Node")]
		public List<XmlTreeNode<T>> Nodes = new List<XmlTreeNode<T>>();
	}
}
