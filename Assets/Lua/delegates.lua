-- Functions that the host turns into typed callbacks through DelegateFactory.
function greet(name)
	print("lua greet: hello, " .. name)
end

function is_even(n)
	return n % 2 == 0
end

function descending(a, b)
	return b - a
end

counter = { name = "counter", total = 0 }

function add(self, n)
	self.total = self.total + n
	print("lua add: " .. self.name .. " total " .. self.total)
end
