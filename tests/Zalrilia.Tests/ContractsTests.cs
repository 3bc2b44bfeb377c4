/*
 * Round-trips data contracts through DataContractSerializer to check what survives serialization:
 * a response's inherited return code and text, and an authentication's token with its nested
 * module, contract-link and link lists.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using Dranovan.BusinessManager.DataContract;
using Dranovan.BusinessManager.DataContract.Response;
using Dranovan.UserManager.DataContract;
using Dranovan.UserManager.DataContract.Client;
using Xunit;

namespace Zalrilia.Tests {
    public class ContractsTests {
        /// <summary>
        /// Writes the value to memory and reads it back as a new object of the same type, so only
        /// serialized members come back.
        /// </summary>
        static T RoundTrip<T>(T value) {
            var serializer = new DataContractSerializer(typeof(T));
            using (var stream = new MemoryStream()) {
                serializer.WriteObject(stream, value);
                // Rewinding is needed: without it ReadObject would start at the stream's end and
                // fail.
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }

        [Fact]
        public void ResponseCarriesReturnCodeOfItsBase() {
            var sent = new BankCustomerSignResponse { ReturnCode = 1203, ReturnDesc = "refused" };
            // The serializer is built for BankCustomerSignResponse (T is inferred from sent);
            // reading through ResponseBase shows the base's members travelled with it.
            ResponseBase received = RoundTrip(sent);
            Assert.Equal(1203, received.ReturnCode);
            Assert.Equal("refused", received.ReturnDesc);
        }

        [Fact]
        public void AuthenticationCarriesTokenAndModuleLinks() {
            var link = new Link { LinkName = "trade", EndpointAddress = "net.tcp://127.0.0.1:9000/" };
            var sent = new Authentication {
                Token = new Token { TokenID = "T1" },
                ModuleTypeInfos = new List<ModuleTypeInfo> { new ModuleTypeInfo { ModuleType = ModuleTypeEnum.DisCenter,
                    ContractLinks = new List<ContractLink> { new ContractLink { ExchangeId = "1", Links = new List<Link> { link } } } } }
            };
            // The nested lists are checked one element deep each, down to the link's endpoint
            // address.
            var received = RoundTrip(sent);
            Assert.Equal("T1", received.Token.TokenID);
            Assert.Equal(ModuleTypeEnum.DisCenter, received.ModuleTypeInfos[0].ModuleType);
            Assert.Equal("1", received.ModuleTypeInfos[0].ContractLinks[0].ExchangeId);
            Assert.Equal(link.EndpointAddress, received.ModuleTypeInfos[0].ContractLinks[0].Links[0].EndpointAddress);
        }
    }
}
