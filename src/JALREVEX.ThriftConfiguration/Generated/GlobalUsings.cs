// The 042 files built here (Variant, ETSExceptions, Client_allocate) are in the global namespace and use 010's enums.
global using JALREVEX.ThriftConfiguration;
