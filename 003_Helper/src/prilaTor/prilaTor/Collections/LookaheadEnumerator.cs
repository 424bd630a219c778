/*
 * Wraps an IEnumerator<T> so callers can peek at items ahead of Current without consuming them,
 * with extension methods to create one from an enumerator or an enumerable. A list buffers items:
 * slot 0 is always Current, and later slots hold items already pulled from the source by
 * Lookahead. MoveNext drains that buffer before pulling from the source again. Reset and Dispose
 * act on both the buffer and the source.
 */
namespace prilaTor.Collections
{
  using System;
  using System.Collections;
  using System.Collections.Generic;

  public static class LookaheadEnumeratorExtension
  {
    public static LookaheadEnumerator<T> AsLookaheadEnumerator<T>(this IEnumerator<T> enumerator)
    {
      return new LookaheadEnumerator<T>(enumerator);
    }

    public static LookaheadEnumerator<T> GetLookaheadEnumerator<T>(this IEnumerable<T> enumerable)
    {
      return new LookaheadEnumerator<T>(enumerable.GetEnumerator());
    }
  }

  public sealed class LookaheadEnumerator<T> : IEnumerator<T>
  {
    public LookaheadEnumerator(IEnumerator<T> enumerator)
    {
      if (enumerator == null)
      {
        throw new ArgumentException("enumerator");
      }

      this.Enumerator = enumerator;
      // The default placeholder in slot 0 keeps the list non-empty, so Current before the first
      // MoveNext returns default(T) rather than throwing.
      this.Queue = new List<T> { default(T) };
    }

    private List<T> Queue { get; }
    private IEnumerator<T> Enumerator { get; }

    public T Current
    {
      get
      {
        return this.Queue[0];
      }
    }

    object IEnumerator.Current
    {
      get
      {
        return this.Current;
      }
    }

    public void Dispose()
    {
      this.Queue.Clear();
      this.Enumerator.Dispose();
    }

    public bool Lookahead(int lookahead, out T value)
    {
      if (lookahead <= 0)
      {
        throw new ArgumentException("lookahead");
      }

      value = default(T);
      // Slot n is the item n steps ahead, so it is served from the buffer if already pulled.
      if (lookahead < this.Queue.Count)
      {
        value = this.Queue[lookahead];
        return true;
      }

      // Pulls just enough to reach slot n; e.g. with a buffer of [current] and lookahead 2, this
      // gives 2 - 1 + 1 = 2 pulls, and value ends as the second one.
      var toLookahead = lookahead - this.Queue.Count + 1;
      for (var i = 0; i < toLookahead; i++)
      {
        if (!this.Enumerator.MoveNext())
        {
          return false;
        }

        value = this.Enumerator.Current;
        this.Queue.Add(value);
      }

      return true;
    }

    public bool MoveNext()
    {
      // Dropping slot 0 promotes the next buffered item, if any, to Current.
      this.Queue.RemoveAt(0);
      if (this.Queue.Count > 0)
      {
        return true;
      }

      if (this.Enumerator.MoveNext())
      {
        this.Queue.Add(this.Enumerator.Current);
        return true;
      }

      // Re-adding a placeholder at the end keeps slot 0 present, so Current yields default(T)
      // after the sequence is exhausted.
      this.Queue.Add(default(T));
      return false;
    }

    public void Reset()
    {
      this.Enumerator.Reset();
      this.Queue.Clear();
      this.Queue.Add(default(T));
    }

    public bool Skip(int skip)
    {
      if (skip <= 0)
      {
        throw new ArgumentException();
      }

      for (var i = 0; i <= skip; i++)
      {
        if (!this.MoveNext())
        {
          return false;
        }
      }

      return true;
    }
    public override string ToString()
    {
      return string.Format("{0}", this.Current);
    }
  }
}
