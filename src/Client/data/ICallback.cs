/*
 * Defines a one-way callback that sends a string notification to the client.
 */
using System.ServiceModel;

namespace Joy.TagDefinition.Client.data
{
    public interface ICallback
    {
        [OperationContract(IsOneWay = true)]
        void Notify(string value);
    }

}
