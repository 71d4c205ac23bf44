/*
 * Keeps a two-way lookup between string IDs: Add writes each pair into a forward and a reverse
 * hashtable, and the Get methods read one table each, returning null for an unknown ID.
 */
namespace IxlaRen
{
  using System.Collections;
  
  public class IDMapping
  {
    public ICollection FromIDs
    {
      get { return m_fromIDs; }
    }

    public ICollection ToIDs
    {
      get { return m_toIDs; }
    }

    private Hashtable m_fromIDs = new Hashtable();
    private Hashtable m_toIDs = new Hashtable();

    public IDMapping()
    {
      // Intentionally Blank
    }

    public void Clear()
    {
      m_fromIDs.Clear();
      m_toIDs.Clear();
    }

    public void Add(string fromID, string toID)
    {
      // Indexer assignment replaces any earlier value for the same key, and a null ID makes
      // Hashtable throw ArgumentNullException.
      m_fromIDs[fromID] = toID;
      m_toIDs[toID] = fromID;
    }

    public string GetFromID(string toID)
    {
      if (m_toIDs.ContainsKey(toID))
      {
        return (string)m_toIDs[toID];
      }
      else
      {
        return null;
      }
    }

    public string GetToID(string fromID)
    {
      if (m_fromIDs.ContainsKey(fromID))
      {
        return (string)m_fromIDs[fromID];
      }
      else
      {
        return null;
      }
    }
  }
}
