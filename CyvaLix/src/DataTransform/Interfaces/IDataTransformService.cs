/*
 * Declares the contract only: two ApplyTransForm overloads each return one computed Double, while
 * CheckTransformListApplicable returns nothing.
 */
using System;
using static CyvaLix.Database;

namespace CyvaLix.DataTransform.Interfaces
{
    public interface IDataTransformService
    {
        Double ApplyTransForm(IDataTransform dataTransform, Double x, Double y, Double z);

        void CheckTransformListApplicable(IDataTransformList dataTransformList, Column[] columnlist);

        Double ApplyTransForm(IDataTransform dataTransform, Double[] values, Column[] columns);
    }
}
