// Stand-in for Ninject's injection target (the Ninject package is not served here): the
// constructor parameter that a parameter's value callback is filling.
using System;

namespace Ninject.Planning.Targets
{
    public interface ITarget
    {
        string Name { get; }

        Type Type { get; }
    }
}
