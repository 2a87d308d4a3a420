using System;
using System.Collections.Generic;

namespace SensorsData.Analytics {

	/// <summary>
	/// Called when the network is unavailable or the server fails. Consumers are meant to be
	/// asynchronous, so this may run off the caller's thread. Send takes one row as a dictionary,
	/// Flush pushes stored rows before their scheduled time, and Close releases whatever resources
	/// the consumer holds.
	/// </summary>
	public interface ICallback {

		/// <summary>
		/// 当网络不可用 或者 服务端发生异常 进行的回调
		/// </summary>
		/// <param name="failedData">错误信息</param>
		void OnFailed(FailedData failedData);
	}

	/// <summary>
	/// 数据发送的主要接口，封装网络请求，持久化等操作。
	/// SensorsDataAPI 将会回调该接口。
	/// 如果有需要，可以实现该接口实现自己的的消息发送（如持久化、网络请求、存储）方式。
	/// </summary>
	public interface IConsumer {
		/// <summary>
		/// 发送数据。
		/// message 为一行数据，
		/// 如果SensorsAnalyticsAPI配置时 name_tag 参数 为 null，
		/// 则 message 为仅初步完成封装的 JSON 对象;
		/// 如果指定了SensorsAnalyticsAPI配置时 name_tag 参数 为 非 null，
		/// 则 message 是一行正常的数据格式，例如:
		/// { "ver": 1, "type":"track", "event":"some_event","properties": { "k1": "v1", "k2": "v2" }, ... }
		/// 
		/// 实现这个方法的时候，可以采取持久化、网络请求或者开发者认为有必要的任何操作。
		/// 例如将信息写到内存中在特定时间发送到服务器、通过 Thrift、Kafka 等角色传输、存储再到统一发送等。
		/// 
		/// 注：
		/// 　　不要尝试实现一个同步的 Consumer，同步操作数据可能会导致阻塞 App。
		/// 　　如果持久化（或者使用的消息系统）不可用或者本身性能不佳，需要启用抛弃消息的机制，参见 SensorsAnalyticsExceptionHandler。
		/// </summary>
		/// <param name="message"> 数据项 </param>
		void Send(Dictionary<String, Object> message);


		/// <summary>
		/// 强制立刻提交数据。
		/// 
		/// 首先，需自行判断是否有数据需要提交。
		/// 然后，避免对该方法做高频率调用。
		/// 并且，在实现该方法时需要考虑抛异常的问题
		/// （Android平台对 I/O 以及 网络操作是不能再主线程上进行的）。
		/// 
		/// Tips: 该接口的关键作用在于在 Flush 时机未到的时候，存储的数据也需要刷新，
		/// 这在 AppCrash 时的 4xx 捕获等时刻尤其重要。
		/// </summary>
		void Flush();


		/// <summary>
		/// 关闭当前 Consumer 使用的资源（如有）。
		/// </summary>
		void Close();
	}

}
