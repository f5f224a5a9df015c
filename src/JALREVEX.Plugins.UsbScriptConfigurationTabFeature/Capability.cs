/*
 * Lists the input and output channel kinds a terminal can be queried for. Members take implicit
 * values 0 to 12 in declaration order.
 */
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

public enum Capability
{
  INPUT_USB_CHANNEL,
  INPUT_GPIO_CHANNEL,
  INPUT_WIEGAND_OUTPUT_CHANNEL,
  INPUT_VGA_IN_CHANNEL,
  INPUT_COMPOSITE_IN_CHANNEL,
  OUTPUT_CHANNEL,
  OUTPUT_USB_HOST_CHANNEL,
  OUTPUT_USB_DEVICE_PRINT_CHANNEL,
  OUTPUT_USB_DEVICE_DOWNLOAD_CHANNEL,
  OUTPUT_GPIO_CHANNEL,
  OUTPUT_WIEGAND_INPUT_CHANNEL,
  OUTPUT_VGA_OUT_CHANNEL,
  OUTPUT_COMPOSITE_OUT_CHANNEL
}
