// Stand-in for the outside Tree collection library, which no package registry serves.
// Written from the calls that HTML_QuickForm Pilot makes; only those members are here.
using System.Collections.Generic;
using System.IO;

namespace Tree
{
	/// <summary>
	/// The nodes of a set, such as a node's direct children or all nodes below it.
	/// </summary>
	public interface IEnumerableCollectionPair<T>
	{
		IReadOnlyCollection<INode<T>> Nodes { get; }
	}

	/// <summary>
	/// A node that holds one data object and an ordered list of children.
	/// </summary>
	public interface INode<T>
	{
		T Data { get; }
		INode<T> Parent { get; }
		INode<T> Child { get; }
		INode<T> First { get; }
		INode<T> Previous { get; }
		IEnumerableCollectionPair<T> DirectChildren { get; }
		IEnumerableCollectionPair<T> AllChildren { get; }
		INode<T> AddChild(T data);
		void Remove(T data);
		bool CanMoveToPrevious { get; }
		bool CanMoveToNext { get; }
		bool CanMoveToChild { get; }
		bool CanMoveToParent { get; }
		void MoveToPrevious();
		void MoveToNext();
		void MoveToChild();
		void MoveToParent();
	}

	/// <summary>
	/// A tree whose root node holds no data.
	/// </summary>
	public interface ITree<T>
	{
		INode<T> Root { get; }
		IEnumerableCollectionPair<T> AllChildren { get; }
		void Clear();
		ITree<T> Copy();
		void XmlSerialize(Stream stream);
	}
}
